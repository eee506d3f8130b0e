/*
 * The example's scene 0 and the prefabs that the scripts load by name, each script on the object
 * where its code implies it sits. GUITexture and GUIText places are fractions of the screen; the
 * art is missing, so every texture and sprite is a blank placeholder named after it.
 */
using UnityEngine;

/// <summary>
/// Builds every object tree in code with Make and the helpers below it. Register files each prefab
/// tree under the name the scripts load it by, and Resources.Register takes every object of that
/// tree out of Engine.scene and marks it an asset, so prefab trees get no callbacks. Scene0 builds
/// the objects that stay in the scene.
/// </summary>
static class Prefabs {

    // Coins a level holds, as Level_Script counts them for levels 1 to 15.
    static readonly int[] coins = { 13, 13, 13, 13, 14, 14, 14, 14, 14, 26, 26, 48, 27, 41, 48 };

    /// <summary>
    /// Example.Start runs this once, and it is also the sceneBuilder for every index given to
    /// Application.LoadLevel, so any level load rebuilds this same scene.
    /// </summary>
    public static void Scene0() {
        GameObject camera = Make("Main Camera", null, 0, 0);
        camera.transform.localPosition = new Vector3(-17.9f, -0.9892097f, -10);
        // Camera.main finds the camera by this tag; without it, the camera line of Example.Show
        // would fail.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraMover>();
        Make("Background", camera, 0, 0).AddComponent<SpriteRenderer>().sprite = Art<Sprite>("background");
        GameObject snow = Make("Snow", camera, 0, 0);
        var falling = snow.AddComponent<SnowFalling>();
        var flakes = new GameObject[4];
        for (int i = 0; i < 4; i++) {
            // Each flake sits 4 right of and 5 below the last: i = 0 gives (-6, 12) and i = 3
            // gives (6, -3). Sprites alternate between snow and snow1.
            flakes[i] = Make("Flake" + (i + 1), snow, -6 + 4 * i, 12 - 5 * i);
            flakes[i].AddComponent<SpriteRenderer>().sprite = Art<Sprite>(i % 2 == 0 ? "snow" : "snow1");
        }
        falling.snow1 = flakes[0];
        falling.snow2 = flakes[1];
        falling.snow3 = flakes[2];
        falling.snow4 = flakes[3];
        Make("Ads", null, 0, 0).AddComponent<Adss>();
        Make("Game Controller", null, 0, 0).AddComponent<Game_Controller>();
    }

    /// <summary>
    /// The order matters. The Partical prefab is built before the levels because all their coins
    /// point at it, and the top-level pause button is built before PauseScene because its Play
    /// button is given that button.
    /// </summary>
    public static void Register() {
        Resources.Register("MainMenu1", MainMenu());
        Resources.Register("LevelSelection", LevelSelection());
        // The help dialog is itself one centred button covering 0.6 by 0.6 of the screen, so
        // Pressable stores a normal size of (0.6, 0.6, 1) and a pressed size of (0.54, 0.54, 0.9).
        GameObject help = Button("Helpdialog", null, 0.5f, 0.5f, 0.6f, 0.6f);
        help.AddComponent<HelpDialog_Script>();
        Pressable(help.AddComponent<Selection_Button_click>());
        Resources.Register("Helpdialog", help);
        Resources.Register("BikeSelection", BikeSelection());
        GameObject about = Make("About", null, 0, 0);
        about.AddComponent<Level_Back_Script>();
        about.AddComponent<Gui_text>().texture = Art<Texture>("about");
        Resources.Register("About", about);
        GameObject pause = PauseButton(null);
        Resources.Register("PauseButton", pause);
        GameObject partical = Make("Partical", null, 0, 0);
        partical.tag = "Partical";
        partical.AddComponent<ParticleSystem>();
        partical.AddComponent<Renderer>();
        partical.AddComponent<Partical_Script>();
        partical.AddComponent<Destory_partical_Script>();
        Resources.Register("Partical", partical);
        // Thirty separate level trees are built, and each gets its coin count from the coins table
        // inside Level.
        for (int n = 1; n <= 30; n++) Resources.Register("Level" + n, Level(n, partical));
        Resources.Register("PauseScene", PauseScene(pause));
        Resources.Register("LevelComplete", LevelComplete());
        Resources.Register("GameOver", GameOver());
        GameObject soon = Make("ComingSoon Dialog", null, 0, 0);
        Text("Text", soon, 0.5f, 0.6f, "Coming soon");
        Button("Menu", soon, 0.5f, 0.3f).AddComponent<Menu_Script>();
        Resources.Register("ComingSoon Dialog", soon);
    }

    // Buttons keep clear of the exit button's corner and of the quit dialog's buttons. A window's
    // Menu button that acts on the press keeps clear of them all, as the new menu gets the release.
    static GameObject MainMenu() {
        GameObject root = Make("MainMenu1", null, 0, 0);
        root.AddComponent<MainMenu_Script>();
        // The centre column at x 0.5 holds Race at y 0.62, larger at 0.25 by 0.16, then Bikes at
        // 0.42 and About at 0.28. The right column (x 0.85) and the left column (x 0.15) hold
        // three buttons each, at y 0.8, 0.6 and 0.4.
        GameObject race = Button("Race", root, 0.5f, 0.62f, 0.25f, 0.16f);
        race.AddComponent<Race_Btn_Script>();
        // Check adds a Button_Script with check "race" beside the Race_Btn_Script, so this button
        // carries two scripts.
        Check(race, "race");
        GameObject bikes = Button("Bikes", root, 0.5f, 0.42f);
        bikes.AddComponent<Setting_Click>();
        Check(bikes, "setting");
        GameObject about = Button("About", root, 0.5f, 0.28f);
        Check(about, "about");
        GameObject store = Button("Store", root, 0.85f, 0.8f);
        store.AddComponent<About_Click>();
        GameObject more = Button("More", root, 0.85f, 0.6f);
        more.AddComponent<MoreClicked>();
        GameObject share = Button("Share", root, 0.85f, 0.4f);
        share.AddComponent<shareClicked>();
        // Pressable returns the script with its own type, so linkType can be set in the same
        // statement.
        Pressable(Button("Rate", root, 0.15f, 0.8f).AddComponent<Selection_Button_click>()).linkType = "rate";
        Pressable(Button("Facebook", root, 0.15f, 0.6f).AddComponent<Selection_Button_click>()).linkType = "facebook";
        var sound = Button("Sound", root, 0.15f, 0.4f).AddComponent<Sound_Enable_Disable_Script>();
        sound.soundOn = Art<Texture>("sound on");
        sound.soundOff = Art<Texture>("sound off");
        // exitbtn sits on the menu root and gets six of the buttons, with Share in its exit field,
        // plus a skin of four styles.
        var exit = root.AddComponent<exitbtn>();
        exit.bg = Art<Texture>("quit dialog");
        exit.skins = Skin(4);
        exit.race = race;
        exit.race2 = bikes;
        exit.race3 = about;
        exit.race4 = store;
        exit.race5 = more;
        exit.exit = share;
        return root;
    }

    // Levels 1 to 15 on screen, 16 to 30 one page to the right of "Levels".
    static GameObject LevelSelection() {
        GameObject root = Make("LevelSelection", null, 0, 0);
        root.AddComponent<Level_Back_Script>();
        // Levels sits at x 3.08 and each button subtracts 3.08 again, so together they give 0.2 +
        // 0.15 × column + 1.05 × page. Level 7 (page 0, cell 6) lands at x 0.35, y 0.5. Level 16
        // (page 1, cell 0) lands at x 1.25, y 0.7, past the right edge until Levels moves left by
        // 1.05.
        GameObject levels = Make("Levels", root, 3.08f, 0);
        for (int i = 1; i <= 30; i++) {
            // There are fifteen levels to a page, in three rows of five. Page and cell are
            // 0-based, so level 15 is page 0, cell 14, column 4, row 2.
            int page = (i - 1) / 15, cell = (i - 1) % 15;
            GameObject button = Button("Level" + i, levels, 0.2f + 0.15f * (cell % 5) + 1.05f * page - 3.08f, 0.7f - 0.2f * (cell / 5), 0.1f, 0.14f);
            var level = button.AddComponent<Level_Selection_Script>();
            // The unlocked look is the button's own placeholder texture, named "Level" plus the
            // number.
            level.normalImage = button.GetComponent<GUITexture>().texture;
            level.lockImage = Art<Texture>("lock");
            level.levelComp = root;
            GUIText number = Text("" + i, button, 0, 0, "" + i);
            number.gameObject.AddComponent<Level_Selection_Text>().text = number;
        }
        // Next at x 0.9 and Back at x 0.75 both get a ScrollScript on the same Levels object, told
        // apart only by type.
        foreach (string type in new[] { "next", "back" }) {
            var scroll = Button(type == "next" ? "Next" : "Back", root, type == "next" ? 0.9f : 0.75f, 0.12f).AddComponent<ScrollScript>();
            scroll.scrollObject = levels;
            scroll.type = type;
        }
        root.AddComponent<goback>().skins = Skin(1);
        return root;
    }

    static GameObject BikeSelection() {
        GameObject root = Make("BikeSelection", null, 0, 0);
        root.AddComponent<Level_Back_Script>();
        GameObject list = Make("BikeList", root, 0, 0);
        var select = list.AddComponent<Select_Bike_>();
        var bikes = new GameObject[5];
        for (int i = 0; i < 5; i++) {
            // Five bikes stand 8 apart, from x -17.9 (the main camera's x) to 14.1, with sprites
            // nb0 to nb4.
            bikes[i] = Make("Bike" + (i + 1), list, -17.9f + 8 * i, -1);
            bikes[i].AddComponent<SpriteRenderer>().sprite = Art<Sprite>("nb" + i);
        }
        select.bike1 = bikes[0];
        select.bike2 = bikes[1];
        select.bike3 = bikes[2];
        select.bike4 = bikes[3];
        select.bike5 = bikes[4];
        string[] types = { "select", "back", "next" };
        float[] xs = { 0.5f, 0.1f, 0.9f };
        for (int i = 0; i < 3; i++) {
            // The type is capitalized for the button name, so "select" becomes "Select", which
            // also names its placeholder texture. Select sits low in the centre; Back and Next sit
            // at mid-height on the left and right edges.
            string name = char.ToUpper(types[i][0]) + types[i].Substring(1);
            Pressable(Button(name, root, xs[i], i == 0 ? 0.15f : 0.5f).AddComponent<Bike_Selection_button_Script>()).btn_type = types[i];
        }
        return root;
    }

    static GameObject Level(int n, GameObject partical) {
        GameObject root = Make("Level" + n, null, 0, 0);
        // camLimit is 60 for every level, and the root also carries two AudioSources.
        root.AddComponent<Level_Script>().camLimit = 60;
        root.AddComponent<AudioSource>();
        root.AddComponent<AudioSource>();
        GameObject road = Make("Road", root, 0, -4);
        road.tag = "road";
        road.AddComponent<Collider2D>();
        GameObject pause = PauseButton(root);

        // Rigidbody2D here has no gravity or contacts, so the bike moves only by the velocities
        // that scripts give it. The wheels are triggers 1 to each side of it and 0.5 below it.
        GameObject bike = Make("Bike", root, -18, -2);
        bike.AddComponent<Rigidbody2D>();
        bike.AddComponent<SpriteRenderer>();
        bike.AddComponent<Bike_Controller>().text = Text("FlipText", root, 0.5f, 0.75f, "");
        bike.AddComponent<Bike_Move>();
        GameObject wheel = Trigger("BackWheel", bike, -1, -0.5f);
        wheel.AddComponent<HingeJoint2D>();
        wheel.AddComponent<BackWheel_Movement>();
        wheel.AddComponent<Back_Collider_Script>();
        GameObject tire = Trigger("FrontTire", bike, 1, -0.5f);
        var front = tire.AddComponent<FrontTire_Script>();
        front.level = root;
        // Every level gets the same distance of 70, whatever its coin count.
        front.levelDistance = 70;
        tire.AddComponent<Front_Collider_Script>();
        tire.AddComponent<AudioSource>();
        tire.AddComponent<AudioSource>();

        // The rider's parts, with the hinge joints that a crash breaks.
        GameObject rider = Make("Rider", bike, 0, 1);
        var body = rider.AddComponent<colliderBody_Script>();
        rider.AddComponent<AudioSource>();
        body.pauseButton = pause;
        string[] names = { "head", "chest", "arm", "hand", "body_down", "thai", "foot" };
        // These are hinge joints per part, in the order of names: arm and thai get two each and
        // the rest one, nine in all. Parts stack 0.2 apart above the rider's origin, head at 0 and
        // foot at 1.2.
        int[] joints = { 1, 1, 2, 1, 1, 2, 1 };
        var parts = new GameObject[7];
        for (int i = 0; i < 7; i++) {
            parts[i] = Trigger(names[i], rider, 0, 0.2f * i);
            parts[i].AddComponent<SpriteRenderer>();
            for (int j = 0; j < joints[i]; j++) parts[i].AddComponent<HingeJoint2D>();
        }
        body.head = parts[0];
        body.chest = parts[1];
        body.arm = parts[2];
        body.hand = parts[3];
        body.body_down = parts[4];
        body.thai = parts[5];
        body.foot = parts[6];

        GameObject hud = Make("HUD", root, 0, 0);
        var score = hud.AddComponent<Score_Size_Update>();
        hud.AddComponent<AudioSource>();
        // Labels run along the top at y 0.95. The Coins text, which starts at "00", is the one
        // every coin of the level writes to.
        score.levelText = Text("LevelLabel", hud, 0.05f, 0.95f, "Level");
        score.levelNo = Text("LevelNo", hud, 0.12f, 0.95f, "");
        score.levelNo.gameObject.AddComponent<Level_Text_Script>();
        score.bonusNo = Text("Coins", hud, 0.3f, 0.95f, "00");
        score.timeText = Text("TimeLabel", hud, 0.5f, 0.95f, "Time");
        score.timeValue = Text("Time", hud, 0.6f, 0.95f, "00:00:00");
        score.timeValue.gameObject.AddComponent<Timer_Script>();

        // Levels past the table reuse level 1's count, so level 12 gets 48 coins and level 20 gets
        // 13.
        int count = n <= coins.Length ? coins[n - 1] : coins[0];
        for (int i = 0; i < count; i++) {
            // Writing 80f keeps the spacing in floats, since int arithmetic would truncate. Coins
            // spread evenly from x -15 towards 65: 13 coins sit about 6.15 apart, the last at
            // about 58.85.
            var coin = Trigger("Coin" + (i + 1), root, -15 + 80f * i / count, 0).AddComponent<Coin_Script>();
            coin.text = score.bonusNo;
            coin.coinPartical = partical;
        }

        // In GUITexture.HitTest the pad spans x 0.2 to 1.0 and y 0.2 to 0.7. That keeps it clear
        // of Brake (x 0.02 to 0.14, y 0.07 to 0.17) and of Pause (y 0.87 to 0.97).
        Button("Pad", root, 0.6f, 0.45f, 0.8f, 0.5f).AddComponent<ControllerScript>();
        GameObject brake = Button("Brake", root, 0.08f, 0.12f);
        var stop = brake.AddComponent<StopClick>();
        // Brake's normal look is its own placeholder and its pressed look is "Brake pressed", the
        // naming Check uses too.
        stop.normalImage = brake.GetComponent<GUITexture>().texture;
        stop.pressImage = Art<Texture>("Brake pressed");
        return root;
    }

    static GameObject PauseButton(GameObject level) {
        // Each level gets its own pause button, tagged PauseButton and sized 0.06 by 0.1 at the
        // top right. Register builds a separate top-level one as its own prefab.
        GameObject pause = Button("Pause", level, 0.95f, 0.92f, 0.06f, 0.1f);
        pause.tag = "PauseButton";
        Check(pause, "pause");
        return pause;
    }

    static GameObject PauseScene(GameObject pauseButton) {
        GameObject root = Make("PauseScene", null, 0, 0);
        // Play is given the top-level pause-button prefab that Register passes in.
        root.AddComponent<pauseAds>().unityAd = Inactive(Make("unityAd", root, 0.5f, 0.8f));
        var play = Check(Button("Play", root, 0.5f, 0.55f), "play");
        play.levelComp = root;
        play.pauseButton = pauseButton;
        Check(Button("Menu", root, 0.7f, 0.15f), "pauseMenu");
        return root;
    }

    static GameObject LevelComplete() {
        GameObject root = Make("LevelComplete", null, 0, 0);
        var score = root.AddComponent<Update_Level_Score>();
        score.levelText = Text("LevelText", root, 0.5f, 0.85f, "");
        score.timeText = Text("TimeText", root, 0.4f, 0.7f, "Time Score");
        score.timeValue = Text("TimeValue", root, 0.6f, 0.7f, "");
        score.bonusText = Text("BonusText", root, 0.4f, 0.6f, "Coin Bonus");
        score.bonusValue = Text("BonusValue", root, 0.6f, 0.6f, "");
        score.totalText = Text("TotalText", root, 0.4f, 0.5f, "Total");
        score.totalValue = Text("TotalValue", root, 0.6f, 0.5f, "");
        score.enableRewad = Art<Texture>("trophy");
        score.disableReward = Art<Texture>("no trophy");
        // The trophies are bare GUITextures, not Buttons, so they have no texture or sound until a
        // script sets one, and Show lists no texture for them until then. They sit at x 0.4, 0.5
        // and 0.6.
        var trophies = new GUITexture[3];
        for (int i = 0; i < 3; i++) {
            trophies[i] = Make("Trophy" + (i + 1), root, 0.4f + 0.1f * i, 0.35f).AddComponent<GUITexture>();
            trophies[i].transform.localScale = new Vector3(0.08f, 0.12f, 1);
        }
        score.trofi1 = trophies[0];
        score.trofi2 = trophies[1];
        score.trofi3 = trophies[2];
        root.AddComponent<Level_Comp_Script>().unityAd = Inactive(Make("unityAd", root, 0.5f, 0.95f));
        // Next, Replay and Menu line up at y 0.15, stepping 0.15 leftwards from x 0.85.
        Check(Button("Next", root, 0.85f, 0.15f), "con");
        Check(Button("Replay", root, 0.7f, 0.15f), "replay");
        Check(Button("Menu", root, 0.55f, 0.15f), "menu");
        return root;
    }

    static GameObject GameOver() {
        GameObject root = Make("GameOver", null, 0, 0);
        var over = root.AddComponent<Game_Over_Script>();
        over.levelText = Text("LevelText", root, 0.5f, 0.6f, "");
        over.timeValue = Text("Score", root, 0.5f, 0.5f, "");
        var comp = root.AddComponent<Level_Comp_Script>();
        // The Game Over window reuses Level_Comp_Script with isGameOverWindow set. Its Replay
        // button uses Replay_Script rather than a Button_Script from Check.
        comp.isGameOverWindow = true;
        comp.unityAd = Inactive(Make("unityAd", root, 0.5f, 0.95f));
        Button("Replay", root, 0.7f, 0.15f).AddComponent<Replay_Script>();
        Check(Button("Menu", root, 0.55f, 0.15f), "menu");
        return root;
    }

    /// <summary>
    /// Positions are local to the parent, or world positions when parent is null; z is always 0.
    /// </summary>
    internal static GameObject Make(string name, GameObject parent, float x, float y) {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    // A GUITexture button with its texture and its click sound.
    internal static GameObject Button(string name, GameObject parent, float x, float y, float width = 0.12f, float height = 0.1f) {
        // The scale doubles as the button's size in screen fractions for HitTest. The default 0.12
        // by 0.1 comes to 153.6 by 72 pixels on the 1280 by 720 screen.
        GameObject button = Make(name, parent, x, y);
        button.transform.localScale = new Vector3(width, height, 1);
        button.AddComponent<GUITexture>().texture = Art<Texture>(name);
        button.AddComponent<AudioSource>();
        return button;
    }

    /// <summary>
    /// The pressed texture is named after the button plus " pressed", as in "Pause pressed". The
    /// script is returned so callers can set more fields.
    /// </summary>
    static Button_Script Check(GameObject button, string check) {
        var script = button.AddComponent<Button_Script>();
        script.check = check;
        script.normalImage = button.GetComponent<GUITexture>().texture;
        script.pressImage = Art<Texture>(button.name + " pressed");
        return script;
    }

    // The button's own size, a little smaller while pressed.
    internal static T Pressable<T>(T script) where T : Component {
        // T must have public fields named normal and press. Type.GetField gives null for a missing
        // one, and SetValue on that null throws a NullReferenceException. The pressed size scales
        // z too, from 1 to 0.9.
        Vector3 size = script.transform.localScale;
        typeof(T).GetField("normal").SetValue(script, size);
        typeof(T).GetField("press").SetValue(script, size * 0.9f);
        return script;
    }

    static GameObject Trigger(string name, GameObject parent, float x, float y) {
        GameObject g = Make(name, parent, x, y);
        // Coins, wheels and rider parts are all made through this, as trigger colliders.
        g.AddComponent<Collider2D>().isTrigger = true;
        return g;
    }

    static GUIText Text(string name, GameObject parent, float x, float y, string text) {
        GUIText label = Make(name, parent, x, y).AddComponent<GUIText>();
        label.text = text;
        return label;
    }

    static GameObject Inactive(GameObject g) {
        // Engine.objects keeps only objects active in the hierarchy. Until this object is
        // activated, its scripts never start or get callbacks, and Show does not list it.
        g.SetActive(false);
        return g;
    }

    static GUISkin Skin(int styles) {
        // A new GUIStyle array is full of nulls, so each slot gets a fresh style and scripts can
        // index customStyles[0] to customStyles[styles - 1].
        var skin = new GUISkin { customStyles = new GUIStyle[styles] };
        for (int i = 0; i < styles; i++) skin.customStyles[i] = new GUIStyle();
        return skin;
    }

    /// <summary>
    /// Resources.Load with a type never reaches the prefab table. Each call gives a new blank
    /// placeholder named after the path, or null for an empty name.
    /// </summary>
    static T Art<T>(string name) where T : Object { return (T)Resources.Load(name, typeof(T)); }
}
