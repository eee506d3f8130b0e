/*
 * The engine's part: builds scene 0, registers the prefabs the scripts load by name, runs the
 * frames and feeds the player's commands to the real scripts, one command a line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Example {

    public static void Main(string[] args) {
        Start(Array.IndexOf(args, "--android") >= 0, "settings.txt");
        for (string line; !Application.quitting && (line = Console.ReadLine()) != null; ) {
            string output = Run(line);
            if (output.Length > 0) Console.WriteLine(output);
        }
    }

    // A phone gets touches and the accelerometer, the editor the mouse and keys. Saved settings
    // are read from the file and written back at each change.
    public static void Start(bool android, string settingsFile) {
        if (android) Application.platform = RuntimePlatform.Android;
        if (settingsFile != null) PlayerPrefs.UseFile(settingsFile);
        Prefabs.Register();
        Engine.sceneBuilder = level => Prefabs.Scene0();
        Prefabs.Scene0();
        Engine.Frame();
    }

    public static string Run(string line) {
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try {
            switch (words[0]) {
                case "click":
                case "tap": Press(rest); Frames(1); Input.Release(); Frames(1); break;
                case "press": Press(rest); Frames(1); break;
                case "release": Input.Release(); Frames(1); break;
                case "key": Key(words[1], 1); break;
                case "hold": Key(words[1], int.Parse(words[2])); break;
                case "jump": Input.Jump(); Frames(2); break;
                case "tilt": Input.acceleration = new Vector3(Number(words[1]), 0, 0); Frames(1); break;
                case "frames": Frames(int.Parse(words[1])); break;
                case "wait": Frames((int)Math.Round(Number(words[1]) / Engine.step)); break;
                case "move":
                    Find(string.Join(" ", words, 1, words.Length - 3)).transform.position =
                        new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), 0);
                    Frames(1);
                    break;
                case "hit": Engine.Contact(Find(words[1]), Find(words[2])); Frames(1); break;
                case "show": return Show();
                case "quit": Application.Quit(); break;
                default: return "unknown command: " + words[0];
            }
        } catch (Exception e) {
            return e.Message;
        }
        return "";
    }

    static void Frames(int count) {
        for (int i = 0; i < count && !Application.quitting; i++) Engine.Frame();
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    // A prefab's copy may be named without its "(Clone)".
    static GameObject Find(string name) {
        GameObject found = GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
        if (found == null) throw new ArgumentException("no active object " + name);
        return found;
    }

    // At a screen point "X Y", y from the bottom, or on the middle of the active object NAME.
    static void Press(string target) {
        string[] xy = target.Split(' ');
        float x;
        if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) {
            Input.Press(new Vector2(x, Number(xy[1])));
        } else {
            Vector3 p = Find(target).transform.position;
            Input.Press(new Vector2(p.x * Screen.width, p.y * Screen.height));
        }
    }

    static void Key(string name, int frames) {
        var key = (KeyCode)Enum.Parse(typeof(KeyCode), name);
        Input.HoldKey(key);
        Frames(frames);
        Input.ReleaseKey(key);
        Frames(1);
    }

    // Each active object with its text, texture, sprite and playing sound, what OnGUI drew, and
    // the camera's place.
    static string Show() {
        var screen = new StringBuilder();
        foreach (GameObject g in Engine.objects) {
            var seen = new List<string>();
            GUIText text = g.GetComponent<GUIText>();
            GUITexture texture = g.GetComponent<GUITexture>();
            SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
            if (text != null) seen.Add("text \"" + text.text + "\"");
            if (texture != null && texture.texture != null) seen.Add("texture " + texture.texture.name);
            if (sprite != null && sprite.sprite != null) seen.Add("sprite " + sprite.sprite.name);
            if (Array.Exists(g.GetComponents<AudioSource>(), a => a.isPlaying)) seen.Add("sound playing");
            string path = g.name;
            for (Transform t = g.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
            screen.AppendLine(path + (seen.Count > 0 ? ": " + string.Join(", ", seen) : ""));
        }
        foreach (string drawn in GUI.drawn) screen.AppendLine("gui: " + drawn);
        return screen.Append("camera at " + Camera.main.transform.position).ToString();
    }
}
