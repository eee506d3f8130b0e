/*
 * The example's scene 0 and the prefabs that the scripts load by name, each script on the object
 * where its code implies it sits. GUITexture and GUIText places are fractions of the screen; the
 * art is missing, so every texture and sprite is a blank placeholder named after it.
 */
using UnityEngine;

static class Prefabs {

    public static void Scene0() {
        GameObject camera = Make("Main Camera", null, 0, 0);
        camera.transform.localPosition = new Vector3(-17.9f, -0.9892097f, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraMover>();
        Make("Background", camera, 0, 0).AddComponent<SpriteRenderer>().sprite = Art<Sprite>("background");
        GameObject snow = Make("Snow", camera, 0, 0);
        var falling = snow.AddComponent<SnowFalling>();
        var flakes = new GameObject[4];
        for (int i = 0; i < 4; i++) {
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

    public static void Register() {
        Resources.Register("MainMenu1", MainMenu());
        Resources.Register("LevelSelection", LevelSelection());
        GameObject help = Button("Helpdialog", null, 0.5f, 0.5f, 0.6f, 0.6f);
        help.AddComponent<HelpDialog_Script>();
        Pressable(help.AddComponent<Selection_Button_click>());
        Resources.Register("Helpdialog", help);
        Resources.Register("BikeSelection", BikeSelection());
        GameObject about = Make("About", null, 0, 0);
        about.AddComponent<Level_Back_Script>();
        about.AddComponent<Gui_text>().texture = Art<Texture>("about");
        Resources.Register("About", about);
    }

    // Buttons keep clear of the exit button's corner and of the quit dialog's buttons.
    static GameObject MainMenu() {
        GameObject root = Make("MainMenu1", null, 0, 0);
        root.AddComponent<MainMenu_Script>();
        GameObject race = Button("Race", root, 0.5f, 0.62f, 0.25f, 0.16f);
        race.AddComponent<Race_Btn_Script>();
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
        Pressable(Button("Rate", root, 0.15f, 0.8f).AddComponent<Selection_Button_click>()).linkType = "rate";
        Pressable(Button("Facebook", root, 0.15f, 0.6f).AddComponent<Selection_Button_click>()).linkType = "facebook";
        var sound = Button("Sound", root, 0.15f, 0.4f).AddComponent<Sound_Enable_Disable_Script>();
        sound.soundOn = Art<Texture>("sound on");
        sound.soundOff = Art<Texture>("sound off");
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
        GameObject levels = Make("Levels", root, 3.08f, 0);
        for (int i = 1; i <= 30; i++) {
            int page = (i - 1) / 15, cell = (i - 1) % 15;
            GameObject button = Button("Level" + i, levels, 0.2f + 0.15f * (cell % 5) + 1.05f * page - 3.08f, 0.7f - 0.2f * (cell / 5), 0.1f, 0.14f);
            var level = button.AddComponent<Level_Selection_Script>();
            level.normalImage = button.GetComponent<GUITexture>().texture;
            level.lockImage = Art<Texture>("lock");
            level.levelComp = root;
            GUIText number = Text("" + i, button, 0, 0, "" + i);
            number.gameObject.AddComponent<Level_Selection_Text>().text = number;
        }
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
            string name = char.ToUpper(types[i][0]) + types[i].Substring(1);
            Pressable(Button(name, root, xs[i], i == 0 ? 0.15f : 0.5f).AddComponent<Bike_Selection_button_Script>()).btn_type = types[i];
        }
        return root;
    }

    internal static GameObject Make(string name, GameObject parent, float x, float y) {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    // A GUITexture button with its texture and its click sound.
    internal static GameObject Button(string name, GameObject parent, float x, float y, float width = 0.12f, float height = 0.1f) {
        GameObject button = Make(name, parent, x, y);
        button.transform.localScale = new Vector3(width, height, 1);
        button.AddComponent<GUITexture>().texture = Art<Texture>(name);
        button.AddComponent<AudioSource>();
        return button;
    }

    static Button_Script Check(GameObject button, string check) {
        var script = button.AddComponent<Button_Script>();
        script.check = check;
        script.normalImage = button.GetComponent<GUITexture>().texture;
        script.pressImage = Art<Texture>(button.name + " pressed");
        return script;
    }

    // The button's own size, a little smaller while pressed.
    internal static T Pressable<T>(T script) where T : Component {
        Vector3 size = script.transform.localScale;
        typeof(T).GetField("normal").SetValue(script, size);
        typeof(T).GetField("press").SetValue(script, size * 0.9f);
        return script;
    }

    static GUIText Text(string name, GameObject parent, float x, float y, string text) {
        GUIText label = Make(name, parent, x, y).AddComponent<GUIText>();
        label.text = text;
        return label;
    }

    static GUISkin Skin(int styles) {
        var skin = new GUISkin { customStyles = new GUIStyle[styles] };
        for (int i = 0; i < styles; i++) skin.customStyles[i] = new GUIStyle();
        return skin;
    }

    static T Art<T>(string name) where T : Object { return (T)Resources.Load(name, typeof(T)); }
}
