/*
 * Plays the example's menus as a player would. Each test boots scene 0 with Start, drives input
 * through Do commands such as press, release, click, tap, key, frames, wait and move, then checks
 * scene objects found by name, PlayerPrefs, StaticVariables, recorded GUI drawing, opened URLs and
 * the game's log. Saved state such as unlocked levels or the chosen bike is written to PlayerPrefs
 * before Start, so the menus read it as they open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The menus, played from the example's scene 0.
public class MenuTests : Play {

    [Fact]
    public void Boot_shows_the_main_menu() {
        Start();
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Assert.Equal(-17.9f, Camera.main.transform.position.x, 3);
    }

    [Fact]
    public void Race_plays_the_click_and_opens_level_selection() {
        Start();
        // A press without a release shows the click sound starting while the button is still held;
        // the screen only changes after the release and one more frame.
        Do("press Race");
        Assert.True(Find("Race").GetComponent<AudioSource>().isPlaying);
        Do("release", "frames 1");
        Assert.NotNull(Find("LevelSelection(Clone)"));
        Assert.Null(Find("MainMenu1(Clone)"));
    }

    [Fact]
    public void Level_selection_opens_the_saved_levels_only() {
        // The saved list "1,2" unlocks two levels, so Level2 gets its number and texture while
        // Level3 shows the lock and an empty label.
        PlayerPrefs.SetString("Level", "1,2");
        Start();
        Do("click Race", "frames 1");
        Assert.Equal("2", Find("2").GetComponent<GUIText>().text);
        Assert.Equal("Level2", Find("Level2").GetComponent<GUITexture>().texture.name);
        Assert.Equal("", Find("Level3").transform.GetChild(0).GetComponent<GUIText>().text);
        Assert.Equal("lock", Find("Level3").GetComponent<GUITexture>().texture.name);

        // A locked level ignores the click, so no help dialog opens and the selection stays.
        Do("click Level3", "frames 1");
        Assert.Null(Find("Helpdialog(Clone)"));
        Do("click Level2", "frames 1");
        Assert.Equal(2, StaticVariables.levelNo);
        Assert.NotNull(Find("Helpdialog(Clone)"));
        Assert.Null(Find("LevelSelection(Clone)"));
    }

    [Fact]
    public void A_first_visit_opens_level_one_and_saves_it() {
        Start();
        Do("click Race", "frames 1");
        // With nothing saved under "Level", opening the selection writes "1", and only level one
        // gets a label.
        Assert.Equal("1", PlayerPrefs.GetString("Level"));
        Assert.Equal("1", Find("1").GetComponent<GUIText>().text);
        Assert.Equal("", Find("2").GetComponent<GUIText>().text);
    }

    [Fact]
    public void Next_and_back_slide_the_pages_and_the_back_button_reloads_the_menu() {
        Start();
        // Forty frames let the page slide finish: the Levels group sits near x 2.03 after Next and
        // back near 3.08 after Back.
        Do("click Race", "click Next", "frames 40");
        Assert.Equal(2.03f, Find("Levels").transform.position.x, 2);
        // Nothing is drawn with GUI on the second page, while the first page draws one item, the
        // back button tapped below.
        Assert.Empty(GUI.drawn);

        Do("click Back", "frames 40");
        Assert.Equal(3.08f, Find("Levels").transform.position.x, 2);
        Assert.Single(GUI.drawn);

        GameObject oldCamera = Find("Main Camera");
        Do("tap 100 320", "frames 1");
        // Unity's overloaded equality treats a destroyed object as null, which Assert.Null would
        // not, so this checks that the old camera was destroyed when the menu reloaded.
        Assert.True(oldCamera == null);
        Assert.NotNull(Find("Main Camera"));
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Assert.Null(Find("LevelSelection(Clone)"));
    }

    [Fact]
    public void Escape_goes_back_to_the_menu_from_level_selection_bike_selection_and_about() {
        Start();
        foreach (string screen in new[] { "Race", "Bikes", "About" }) {
            // Waiting two seconds covers About, which only opens two seconds after its click.
            Do("click " + screen, "wait 2");
            Assert.Null(Find("MainMenu1(Clone)"));
            Do("key Escape", "frames 1");
            Assert.NotNull(Find("MainMenu1(Clone)"));
            // The same root object count after each return shows that no screen is left behind.
            Assert.Equal(4, Engine.objects.Count(g => g.transform.parent == null));
        }
    }

    [Fact]
    public void Bike_selection_shows_the_saved_bike_moves_between_five_and_saves_the_choice() {
        // The saved bike 3 is index 3, so Bike4 starts enlarged to a scale of 1.2.
        PlayerPrefs.SetInt("bike", 3);
        Start();
        Do("click Bikes", "frames 20");
        Assert.Equal(5.54f, Camera.main.transform.position.x, 2);
        Assert.Equal(1.2f, Find("Bike4").transform.localScale.x, 3);

        // Two Nexts from index 3 stop at the last index, 4; five Backs from there end at 0, so the
        // index stays between 0 and 4.
        Do("click Next", "click Next", "frames 40");
        Assert.Equal(4, Select_Bike_.currentIndex);
        Assert.True(Camera.main.transform.position.x > 14.25f);
        for (int i = 0; i < 5; i++) Do("click Back");
        Assert.Equal(0, Select_Bike_.currentIndex);

        // One Next from 0 gives index 1, which Select saves as "bike" before returning to the
        // menu.
        Do("click Next", "click Select", "frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("bike"));
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Assert.Null(Find("BikeSelection(Clone)"));
    }

    [Fact]
    public void Sound_off_is_saved_and_silences_the_clicks_until_it_is_on_again() {
        Start();
        // A "sound" value of 1 means off: the texture changes and the held Race button stays
        // silent.
        Do("click Sound");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal("sound off", Find("Sound").GetComponent<GUITexture>().texture.name);
        Do("press Race");
        Assert.False(Find("Race").GetComponent<AudioSource>().isPlaying);

        Do("release", "key Escape", "frames 1", "click Sound", "press Race");
        // Clicking Sound again stores 0 and the click sound plays once more.
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.True(Find("Race").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void The_link_buttons_open_their_pages_and_share_sends_the_store_link() {
        Start();
        // Five buttons give four URLs; Share opens no URL but sends an Android text intent, which
        // shows up in the log.
        Do("click Store", "click More", "click Rate", "click Facebook", "click Share");
        Assert.Equal(4, Application.openedURLs.Count);
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURLs[0]);
        Assert.StartsWith("https://play.google.com/store/apps/dev?id=", Application.openedURLs[1]);
        Assert.StartsWith("market://details?id=", Application.openedURLs[2]);
        Assert.StartsWith("https://www.facebook.com/", Application.openedURLs[3]);
        Assert.Contains("currentActivity startActivity: setAction(ACTION_SEND) setType(text/plain) putExtra(EXTRA_SUBJECT, ) " +
            "putExtra(EXTRA_TEXT, ", log.ToString());
        // The shared text ends with a new line followed by the store link.
        Assert.Matches(@"EXTRA_TEXT, [^\n]*\nhttps://play\.google\.com/store/apps/details\?id=", log.ToString());
    }

    [Fact]
    public void Exit_hides_the_menu_asks_for_an_ad_and_cancel_brings_the_buttons_back_later() {
        Start();
        // Tapping at 100, 100 hits the exit button: the menu buttons go, the quit dialog is drawn
        // and an interstitial ad is requested.
        Do("tap 100 100");
        Assert.Null(Find("Race"));
        Assert.Contains("texture quit dialog", GUI.drawn);
        Assert.Contains("Ads: interstitial", log.ToString());

        // Cancel closes the dialog at once, but the buttons only come back after a short delay,
        // checked after 0.2 seconds.
        Do("tap 640 220", "frames 1");
        Assert.Null(Find("Share"));
        Assert.DoesNotContain("texture quit dialog", GUI.drawn);
        Do("wait 0.2");
        Assert.NotNull(Find("Race"));
        Assert.NotNull(Find("Share"));
    }

    [Fact]
    public void Escape_on_the_menu_opens_the_quit_dialog_and_quit_ends_the_game() {
        Start();
        Do("key Escape");
        Assert.Null(Find("Bikes"));
        // The quit dialog opened by Escape has its quit button at 640, 320.
        Do("tap 640 320");
        Assert.True(Application.quitting);
    }

    // No prefab holds the quit dialog of Yes_Script, so it is built here as a scene would.
    [Fact]
    public void The_quit_dialog_buttons_quit_or_close_their_dialog() {
        Start();
        // The yes button sits at x 0.4 and the no button at 0.6 on the dialog.
        GameObject dialog = Prefabs.Make("Quit dialog", null, 0, 0);
        foreach (string type in new[] { "yes", "no" })
            Prefabs.Pressable(Prefabs.Button(type, dialog, type == "yes" ? 0.4f : 0.6f, 0.5f).AddComponent<Yes_Script>()).type = type;
        // The flag is set first so that the no button can be seen to clear it.
        StaticVariables.isDialogShow = true;

        Do("frames 1", "click no");
        Assert.True(dialog == null);
        Assert.False(StaticVariables.isDialogShow);
        Assert.False(Application.quitting);

        // The first dialog was destroyed by no, so a fresh one with only a yes button is built.
        dialog = Prefabs.Make("Quit dialog", null, 0, 0);
        Prefabs.Pressable(Prefabs.Button("yes", dialog, 0.4f, 0.5f).AddComponent<Yes_Script>()).type = "yes";
        Do("frames 1", "click yes");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void About_shows_the_company_text_two_seconds_after_the_click() {
        Start();
        // At 1.9 seconds the menu is still shown; the next tenth of a second brings About.
        Do("click About", "wait 1.9");
        Assert.NotNull(Find("MainMenu1(Clone)"));
        Do("wait 0.1");
        Assert.Null(Find("MainMenu1(Clone)"));
        Assert.NotNull(Find("About(Clone)"));
        Assert.Contains("texture about", GUI.drawn);
        Assert.Contains(GUI.drawn, text => text.Contains("start-up company"));
    }

    [Fact]
    public void The_flakes_fall_and_start_again_at_the_top() {
        Start();
        float first = Find("Flake1").transform.position.y, second = Find("Flake2").transform.position.y;
        // Over ten frames Flake1 falls 0.2 and Flake2 falls 0.5, so each flake moves at its own
        // steady rate.
        Do("frames 10");
        Assert.Equal(first - 0.2f, Find("Flake1").transform.position.y, 3);
        Assert.Equal(second - 0.5f, Find("Flake2").transform.position.y, 3);
        // Moving Flake4 down by 11 carries it past the bottom, so it restarts at its top height.
        Do("move Flake4 0 -11");
        Assert.Equal(14.05229f, Find("Flake4").transform.position.y, 4);
    }
}
