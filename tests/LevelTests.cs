/*
 * Drives the game through Do scripts of clicks, key presses, pad presses, tilts, jumps, waits,
 * frame steps, collisions and moves, then checks scene objects, GUIText texts, sprite names, motor
 * and body values, PlayerPrefs and the log. Most tests begin with Ride, which unlocks a level,
 * starts the game and clicks through the race menu, level selection and help dialog. Instanced
 * prefabs are found by names ending in "(Clone)", and parts of the bike by their plain names.
 */
using UnityEngine;
using Xunit;

// A level played from the help dialog to its end window.
public class LevelTests : Play {

    // Opens level n (1 to 15) from level selection and rides into it.
    static void Ride(int n = 1, bool android = false) {
        // Storing "1,n" in the "Level" pref makes level n selectable. The later tests show the
        // pref as a comma list of reached levels, for example "1,2" becoming "1,2,3" once level 2
        // is finished. Level 1 needs nothing stored.
        if (n > 1) PlayerPrefs.SetString("Level", "1," + n);
        Start(android);
        // Two frames after the help dialog is clicked the level is running, which the first test
        // checks through Time.timeScale.
        Do("click Race", "click Level" + n, "click Helpdialog", "frames 2");
    }

    static HingeJoint2D Wheel() { return Find("BackWheel").GetComponent<HingeJoint2D>(); }

    /// <summary>
    /// Splitting the log on the marker gives one more piece than there are matches, so two "Ads:
    /// interstitial" lines give three pieces and a count of 2.
    /// </summary>
    int Interstitials() { return log.ToString().Split("Ads: interstitial").Length - 1; }

    static string Text(string name) { return Find(name).GetComponent<GUIText>().text; }

    static Sprite Sprite(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite; }

    [Fact]
    public void The_help_dialog_stops_time_until_it_is_clicked_and_then_starts_the_chosen_level() {
        PlayerPrefs.SetString("Level", "1,2");
        Start();
        Do("click Race", "click Level2", "frames 1");
        // A time scale of 0 one frame after Level2 is chosen shows that the help dialog holds the
        // game still.
        Assert.Equal(0, Time.timeScale);
        Do("click Helpdialog", "frames 2");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Find("Level2(Clone)"));
        // At level 2 the background sprite is "background" and Flake1 has no sprite, the
        // counterpart of the snow test below.
        Assert.Equal("background", Sprite("Background").name);
        Assert.Null(Sprite("Flake1"));
    }

    [Fact]
    public void Above_level_fifteen_the_background_and_flakes_turn_to_snow() {
        PlayerPrefs.SetString("Level", "1,16");
        Start();
        // Ride covers only levels 1 to 15, so Level16 is reached by clicking Next and letting
        // forty frames pass before it is clicked.
        Do("click Race", "click Next", "frames 40", "click Level16", "click Helpdialog", "frames 2");
        Assert.NotNull(Find("Level16(Clone)"));
        Assert.Equal("bg", Sprite("Background").name);
        Assert.Equal("snow", Sprite("Flake1").name);
        Assert.Equal("snow1", Sprite("Flake2").name);
    }

    [Fact]
    public void Escape_on_the_help_dialog_goes_back_to_level_selection() {
        Start();
        Do("click Race", "click Level1", "frames 1", "key Escape", "frames 1");
        // Escape removes the help dialog and leaves no Level1 instance, only level selection.
        Assert.Null(Find("Helpdialog(Clone)"));
        Assert.NotNull(Find("LevelSelection(Clone)"));
        Assert.Null(Find("Level1(Clone)"));
    }

    [Fact]
    public void The_pad_drives_the_rear_motor_and_its_sound_and_release_brakes() {
        Ride();
        // A press at x 900 sets the rear motor to -800π, and one at x 400 sets it to +800π. The
        // third argument of Assert.Equal is the number of decimal places compared.
        Do("press 900 320", "frames 1");
        Assert.Equal(-800 * Mathf.PI, Wheel().motor.motorSpeed, 2);
        Assert.True(Find("Pad").GetComponent<AudioSource>().isPlaying);
        Assert.False(Find("HUD").GetComponent<AudioSource>().isPlaying);

        // On release the speed drops to 0 with a torque of 0.5, the pad's sound stops and the
        // level's own AudioSource plays.
        Do("release", "frames 1");
        Assert.Equal(0, Wheel().motor.motorSpeed);
        Assert.Equal(0.5f, Wheel().motor.maxMotorTorque);
        Assert.False(Find("Pad").GetComponent<AudioSource>().isPlaying);
        Assert.True(Find("Level1(Clone)").GetComponent<AudioSource>().isPlaying);

        Do("press 400 320", "frames 1");
        Assert.Equal(800 * Mathf.PI, Wheel().motor.motorSpeed, 2);
        // The expected speed stays at 800π when the release and a press on Brake come before the
        // same frame.
        Do("release", "press Brake", "frames 1");
        Assert.Equal(800 * Mathf.PI, Wheel().motor.motorSpeed, 2);
    }

    [Fact]
    public void Each_full_turn_shows_a_growing_flip_bonus_eased_back_and_cleared() {
        Ride();
        GUIText flip = Find("FlipText").GetComponent<GUIText>();
        Vector3 home = flip.transform.localPosition;
        // Holding the left arrow for this step turns the bike a full turn, so the flip text must
        // read +100 and sit more than one unit above its home.
        Do("hold LeftArrow 195");
        Assert.Equal("+100 For Flip", flip.text);
        Assert.True(flip.transform.localPosition.y > home.y + 1);
        Do("wait 1.6");
        // By 1.6 seconds the text is back home to three decimals and empty. The turn after it is
        // worth 200, so each flip adds 100 more.
        Assert.Equal(home.y, flip.transform.localPosition.y, 3);
        Assert.Equal("", flip.text);
        Do("wait 1");
        Assert.Equal("+200 For Flip", flip.text);
    }

    [Fact]
    public void On_a_phone_the_tilt_turns_the_bike() {
        Ride(1, true);
        // A tilt of -0.5 on Android gives an angular velocity of exactly 200, and 95 frames of it
        // earn the first flip bonus.
        Do("tilt -0.5", "frames 95");
        Assert.Equal(200, Find("Bike").GetComponent<Rigidbody2D>().angularVelocity);
        Assert.Equal("+100 For Flip", Text("FlipText"));
    }

    [Fact]
    public void A_jump_lifts_the_bike_once_until_a_wheel_touches_road() {
        Ride();
        Rigidbody2D bike = Find("Bike").GetComponent<Rigidbody2D>();
        float y = bike.transform.position.y;
        Do("jump");
        // The first jump sets the vertical speed to 22 and moves the bike up.
        Assert.Equal(22, bike.velocity.y, 3);
        Assert.True(bike.transform.position.y > y);
        // A second jump in the air changes nothing.
        Do("jump");
        Assert.Equal(22, bike.velocity.y, 3);
        // After the front tire touches Road the jump works again. The expected 44 is the earlier
        // 22 plus another 22, since no frame runs between the steps.
        Do("hit FrontTire Road", "jump");
        Assert.Equal(44, bike.velocity.y, 3);
    }

    [Fact]
    public void Only_the_road_grounds_a_wheel_or_crashes_the_rider() {
        Ride();
        // The rider and the back wheel hitting coins neither crash the bike nor ground it, so the
        // second jump still leaves 22.
        Do("jump", "hit Rider Coin1", "hit BackWheel Coin2", "jump");
        Assert.False(StaticVariables.isBikeBlast);
        Assert.Equal(22, Find("Bike").GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    [Fact]
    public void A_coin_counts_on_the_hud_plays_its_sound_and_leaves_a_short_particle() {
        Ride();
        Do("hit Coin1 FrontTire");
        // The coin count has two digits, so one coin reads "01". The coin is gone and the front
        // tire's first AudioSource plays.
        Assert.Equal("01", Text("Coins"));
        Assert.Null(Find("Coin1"));
        Assert.True(Find("FrontTire").GetComponents<AudioSource>()[0].isPlaying);
        // The particle is drawn at sorting order 8. It is still there 0.66 seconds after the hit
        // and gone by 0.70.
        Assert.Equal(8, Find("Partical(Clone)").GetComponent<Renderer>().sortingOrder);
        Do("wait 0.66");
        Assert.NotNull(Find("Partical(Clone)"));
        Do("wait 0.04");
        Assert.Null(Find("Partical(Clone)"));
        Do("hit Coin2 Bike");
        Assert.Equal("02", Text("Coins"));
    }

    [Fact]
    public void After_a_crash_coins_no_longer_count() {
        Ride();
        Do("hit Rider Road", "hit Coin1 FrontTire");
        // Once the rider has hit Road, the coin is neither counted nor removed.
        Assert.Equal("00", Text("Coins"));
        Assert.NotNull(Find("Coin1"));
    }

    [Fact]
    public void The_hud_shows_the_level_and_a_timer_that_stands_still_while_paused() {
        Ride(3);
        // The Time text is two-digit fields joined by colons. The next test shows the first field
        // counting minutes.
        Assert.Equal("3", Text("LevelNo"));
        Do("wait 2.5");
        Assert.Equal("00:01:49", Text("Time"));
        // Escape pauses the level, and the text must not change during the following second.
        Do("key Escape", "frames 1");
        string paused = Text("Time");
        Do("wait 1");
        Assert.Equal(paused, Text("Time"));
    }

    [Fact]
    public void The_timer_carries_sixty_seconds_into_a_minute() {
        Ride();
        Do("wait 61.5");
        // At 61.5 seconds the minutes field is 01 and the seconds field is 00.
        Assert.StartsWith("01:00:", Text("Time"));
    }

    [Fact]
    public void The_camera_follows_the_bike_between_the_start_and_the_end_point() {
        Ride();
        Do("move Bike 10 2");
        // The camera takes the bike's x and y and keeps z at -10.
        Assert.Equal(new Vector3(10, 2, -10).ToString(), Camera.main.transform.position.ToString());
        Do("move Bike 10 -3");
        // With the bike at y -3 the camera stops near -0.99, and after the bike goes to 65 and
        // back to -19 the camera x is 10. The expected values hold the camera inside limits rather
        // than on the bike.
        Assert.Equal(-0.9892097f, Camera.main.transform.position.y, 4);
        Do("move Bike 65 0", "move Bike -19 0");
        Assert.Equal(10, Camera.main.transform.position.x);
    }

    [Fact]
    public void Past_the_finish_the_bike_stops_progress_grows_and_level_complete_shows_the_score() {
        Ride(2);
        Do("press 900 320", "wait 3", "hit Coin1 FrontTire", "move Bike 75 0", "frames 1");
        // Past the finish at x 75 the speed flag is "s" and the motor torque is 25, but the next
        // level is not saved yet.
        Assert.Equal("s", StaticVariables.isSpeed);
        Assert.Equal(25, Wheel().motor.maxMotorTorque);
        Assert.Equal("1,2", PlayerPrefs.GetString("Level"));
        // Level complete is not shown at 1.96 seconds and is shown after 1.98 and a frame, when
        // "3" has joined the pref.
        Do("wait 1.96");
        Assert.Null(Find("LevelComplete(Clone)"));
        Do("wait 0.02", "frames 1");
        Assert.Null(Find("Level2(Clone)"));
        Assert.Equal("1,2,3", PlayerPrefs.GetString("Level"));
        Assert.Equal("Level: 2", Text("LevelText"));
        // The total is the time value plus the bonus: 996 + 100 for the one coin = 1096.
        Assert.Equal("996", Text("TimeValue"));
        Assert.Equal("100", Text("BonusValue"));
        Assert.Equal("1096", Text("TotalValue"));
    }

    [Fact]
    public void Finishing_a_level_again_does_not_save_its_next_level_twice() {
        Ride();
        Do("move Bike 75 0", "wait 2", "click Replay", "wait 2", "frames 1", "move Bike 75 0", "wait 2.1");
        Assert.NotNull(Find("LevelComplete(Clone)"));
        // The level is finished twice, and the pref still lists 2 only once.
        Assert.Equal("1,2", PlayerPrefs.GetString("Level"));
    }

    [Theory]
    [InlineData(13, 0, 3)]
    [InlineData(13, 20, 2)]
    [InlineData(8, 0, 2)]
    [InlineData(7, 0, 1)]
    public void The_trophies_follow_the_coins_and_the_time(int coins, int seconds, int trophies) {
        // The cases expect 3 trophies for 13 coins with no wait, 2 when 20 seconds pass first, 2
        // for 8 coins and 1 for 7, so fewer coins or more time cost trophies.
        Ride();
        for (int i = 1; i <= coins; i++) Do("hit Coin" + i + " FrontTire");
        Do("wait " + seconds, "move Bike 75 0", "wait 2", "frames 1");
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i <= trophies ? "trophy" : "no trophy", Find("Trophy" + i).GetComponent<GUITexture>().texture.name);
    }

    [Fact]
    public void The_rider_touching_road_breaks_the_joints_and_game_over_follows() {
        Ride(4);
        Do("hit Rider Road");
        // A crash removes the Pause button and plays the rider's sound. Hand and foot lose their
        // hinge joints, thai and arm keep one each, and the head's collider stops being a trigger.
        Assert.Null(Find("Pause"));
        Assert.True(Find("Rider").GetComponent<AudioSource>().isPlaying);
        Assert.Empty(Find("hand").GetComponents<HingeJoint2D>());
        Assert.Empty(Find("foot").GetComponents<HingeJoint2D>());
        Assert.Single(Find("thai").GetComponents<HingeJoint2D>());
        Assert.Single(Find("arm").GetComponents<HingeJoint2D>());
        Assert.False(Find("head").GetComponent<Collider2D>().isTrigger);
        Do("wait 2", "frames 1");
        // Two seconds and a frame later game over replaces the level and shows "Level 4" and
        // "Score 0".
        Assert.Null(Find("Level4(Clone)"));
        Assert.Equal("Level 4", Text("LevelText"));
        Assert.Equal("Score 0", Text("Score"));
    }

    [Fact]
    public void Next_opens_the_following_level_two_seconds_later() {
        Ride(5);
        Do("hit Coin1 FrontTire", "move Bike 75 0", "wait 2", "click Next", "wait 1.9");
        // At 1.9 seconds after Next the next level is not there yet. At 2.0 it replaces the window
        // with the coins back at 00, the number 6 and the camera at x -17.8.
        Assert.Null(Find("Level6(Clone)"));
        Do("wait 0.1", "frames 1");
        Assert.Null(Find("LevelComplete(Clone)"));
        Assert.NotNull(Find("Level6(Clone)"));
        Assert.Equal("00", Text("Coins"));
        Assert.Equal("6", Text("LevelNo"));
        Assert.Equal(-17.8f, Camera.main.transform.position.x, 3);
    }

    [Fact]
    public void Past_level_thirty_next_shows_coming_soon_whose_menu_leads_home() {
        PlayerPrefs.SetString("Level", "1,30");
        Start();
        Do("click Race", "click Next", "frames 40", "click Level30", "click Helpdialog", "frames 2");
        Do("move Bike 75 0", "wait 2", "click Next", "wait 2", "frames 1");
        // Next on level 30 opens the coming-soon dialog instead of a Level31.
        Assert.NotNull(Find("ComingSoon Dialog(Clone)"));
        Assert.Null(Find("Level31(Clone)"));
        Do("click Menu", "frames 1");
        Assert.Null(Find("ComingSoon Dialog(Clone)"));
        Assert.NotNull(Find("MainMenu1(Clone)"));
    }

    [Fact]
    public void Replay_after_level_complete_or_game_over_starts_the_same_level_anew() {
        Ride(2);
        // Replay from level complete brings back the same level with no coins and the level-clear
        // flag off.
        Do("hit Coin1 FrontTire", "move Bike 75 0", "wait 2", "click Replay", "wait 2", "frames 1");
        Assert.NotNull(Find("Level2(Clone)"));
        Assert.Equal("00", Text("Coins"));
        Assert.False(StaticVariables.isLevelClear);

        // Replay from game over clears the crash flag and puts the Pause button back.
        Do("hit Rider Road", "wait 2", "frames 1", "click Replay", "frames 1");
        Assert.Null(Find("GameOver(Clone)"));
        Assert.NotNull(Find("Level2(Clone)"));
        Assert.False(StaticVariables.isBikeBlast);
        Assert.NotNull(Find("Pause"));
    }

    [Fact]
    public void Menu_after_a_crash_resets_the_state_so_the_next_level_does_not_start_crashed() {
        Ride();
        Do("hit Rider Road", "wait 2", "frames 1", "click Menu", "frames 1");
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Assert.Null(Find("GameOver(Clone)"));
        // The coin counting again as "01" shows the crash flag was cleared, since the crash test
        // above expects "00" while it is set.
        Do("click Race", "click Level1", "click Helpdialog", "frames 2", "hit Coin1 FrontTire");
        Assert.Equal("01", Text("Coins"));
    }

    [Fact]
    public void Pause_stops_time_and_play_resumes_with_a_new_pause_button() {
        Ride();
        // Pausing freezes time, opens the pause scene with the ad object and logs an interstitial
        // request.
        Do("click Pause", "frames 1");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("PauseScene(Clone)"));
        Assert.NotNull(Find("unityAd"));
        Assert.Contains("Ads: interstitial", log.ToString());

        Do("click Play", "frames 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("PauseScene(Clone)"));
        // Play removes the pause scene and puts in a new Pause(Clone) tagged PauseButton.
        Assert.Equal("PauseButton", Find("Pause(Clone)").tag);

        Do("key Escape", "frames 1", "key Escape", "frames 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Find("Pause(Clone)"));
        // Find would return only the first match, so Assert.Single over Engine.objects is what
        // shows that the second Escape did not open a second pause scene.
        Assert.Single(Engine.objects, g => g.name == "PauseScene(Clone)");
        Do("click Menu", "frames 1");
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Assert.Null(Find("Level1(Clone)"));
        Assert.Null(Find("PauseScene(Clone)"));
    }

    [Theory]
    [InlineData("click Helpdialog", "frames 1", "click Pause", "click Menu")]
    [InlineData("key Escape", "key Escape")]
    public void Leaving_by_pause_menu_or_escape_from_help_lets_time_run_on_the_menu(params string[] way) {
        Start();
        Do("click Race", "click Level1");
        Do(way);
        // The About window is expected after a two-second wait, which needs time running on the
        // menu after either way out.
        Do("click About", "wait 2");
        Assert.NotNull(Find("About(Clone)"));
    }

    [Fact]
    public void The_selected_bike_and_its_rider_are_drawn_in_the_level() {
        // With the "bike" pref at 2 the bike, head and foot use the sprites nb2, 21 and 27.
        PlayerPrefs.SetInt("bike", 2);
        Ride();
        Assert.Equal("nb2", Sprite("Bike").name);
        Assert.Equal("21", Sprite("head").name);
        Assert.Equal("27", Sprite("foot").name);
    }

    [Fact]
    public void The_end_windows_ask_for_ads_and_every_second_one_shows_its_ad_object() {
        Ride();
        Do("move Bike 75 0", "wait 2", "frames 1");
        // The first end window has no ad object, and 1.2 seconds later an interstitial or video
        // request is in the log.
        Assert.Null(Find("unityAd"));
        Do("wait 1.2");
        Assert.Matches("Ads: (interstitial|video)", log.ToString());

        Do("click Replay", "wait 2", "frames 1", "hit Rider Road", "wait 2", "frames 1");
        // The second end window, here game over, shows the ad object, and 1.2 seconds later it
        // logs exactly one more interstitial.
        Assert.NotNull(Find("unityAd"));
        int asked = Interstitials();
        Do("wait 1.2");
        Assert.Equal(asked + 1, Interstitials());
    }
}
