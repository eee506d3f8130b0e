/*
 * Stand-in for the Unity 4 engine's player loop and its static services: Engine (the host's side:
 * the scene, one frame, contacts), Time, Screen, Application, Resources, PlayerPrefs and Debug.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

    public static class Engine {
        public const float step = 0.02f;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> destroying = new List<Object>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static int frameCount;
        internal static int levelToLoad = -1;

        // Builds scene i when the game calls Application.LoadLevel(i); the host registers it.
        public static Action<int> sceneBuilder;

        // The active objects of the scene, in the order they were made.
        public static List<GameObject> objects { get { return scene.FindAll(g => g.activeInHierarchy); } }

        // One frame: Start, FixedUpdate with the physics step, Update, invokes and coroutines,
        // OnGUI, destroys; then the frame's input is cleared.
        public static void Frame() {
            Time.deltaTime = step * Time.timeScale;
            Time.now += Time.deltaTime;
            frameCount++;
            for (List<MonoBehaviour> fresh; (fresh = Behaviours(false)).Count > 0; )
                foreach (MonoBehaviour b in fresh) {
                    b.started = true;
                    b.Send("Start");
                }
            if (Time.timeScale > 0) {
                Send("FixedUpdate");
                foreach (GameObject g in objects) {
                    Rigidbody2D body = g.GetComponent<Rigidbody2D>();
                    if (body != null) body.Step(Time.deltaTime);
                }
            }
            Send("Update");
            foreach (Invocation i in invokes.ToArray()) i.Run();
            foreach (Coroutine c in routines.ToArray()) if (!c.done && c.ready) c.Step();
            routines.RemoveAll(c => c.done);
            GUI.drawn.Clear();
            Send("OnGUI");
            foreach (Object o in destroying) {
                if (o is GameObject) {
                    var all = new List<GameObject>();
                    ((GameObject)o).Collect(all);
                    all.ForEach(Remove);
                    ((GameObject)o).transform.parent = null;
                } else {
                    o.destroyed = true;
                    ((Component)o).go.components.Remove((Component)o);
                }
            }
            destroying.Clear();
            if (levelToLoad >= 0) {
                foreach (GameObject g in scene.ToArray()) Remove(g);
                int level = levelToLoad;
                levelToLoad = -1;
                sceneBuilder(level);
            }
            Input.EndFrame();
        }

        // The host reports a contact: the touched object's scripts get OnTriggerEnter2D with the
        // other object's collider.
        public static void Contact(GameObject touched, GameObject other) {
            foreach (Component c in touched.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).started) ((MonoBehaviour)c).Send("OnTriggerEnter2D", other.collider2D);
        }

        static void Remove(GameObject g) {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            scene.Remove(g);
        }

        static List<MonoBehaviour> Behaviours(bool started) {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in objects)
                foreach (Component c in g.components)
                    if (c is MonoBehaviour && ((MonoBehaviour)c).started == started) list.Add((MonoBehaviour)c);
            return list;
        }

        // Only started scripts of active objects get callbacks.
        static void Send(string message) {
            foreach (MonoBehaviour b in Behaviours(true)) if (b.gameObject.activeInHierarchy) b.Send(message);
        }
    }

    public static class Time {
        public static float timeScale = 1;
        public static float deltaTime;
        internal static double now;

        // Whether scaled time has come to a moment, within the rounding of its 0.02 s steps.
        internal static bool Reached(double moment) { return now >= moment - 1e-6; }
    }

    public enum ScreenOrientation { LandscapeLeft = 3, Landscape = 3 }

    public static class Screen {
        public static int width = 1280;
        public static int height = 720;
        public static ScreenOrientation orientation;
    }

    public enum RuntimePlatform { WindowsEditor, IPhonePlayer, Android }

    public static class Application {
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
        public static List<string> openedURLs = new List<string>();
        public static bool quitting;

        public static void OpenURL(string url) {
            Debug.Log("OpenURL " + url);
            openedURLs.Add(url);
        }

        // The host stops.
        public static void Quit() {
            Debug.Log("Quit");
            quitting = true;
        }

        // The scene is cleared and rebuilt at the end of the frame.
        public static void LoadLevel(int index) { Engine.levelToLoad = index; }
    }

    public static class Resources {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // A registered prefab is an asset: it leaves the scene and never runs.
        public static void Register(string path, GameObject prefab) {
            var all = new List<GameObject>();
            prefab.Collect(all);
            foreach (GameObject g in all) {
                g.isAsset = true;
                Engine.scene.Remove(g);
            }
            prefabs[path] = prefab;
        }

        public static Object Load(string path) {
            GameObject prefab;
            prefabs.TryGetValue(path, out prefab);
            return prefab;
        }

        // The art is missing: a blank placeholder named after the path.
        public static Object Load(string path, Type systemTypeInstance) {
            if (string.IsNullOrEmpty(path)) return null;
            var placeholder = (Object)Activator.CreateInstance(systemTypeInstance);
            placeholder.name = path;
            return placeholder;
        }
    }

    // Kept in memory; where the host names a file, read from it and written at each change.
    public static class PlayerPrefs {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static void UseFile(string path) {
            file = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path)) {
                string[] parts = line.Split('\t');
                values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : (object)parts[2];
            }
        }

        public static int GetInt(string key) {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }
        public static string GetString(string key) {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, object value) {
            values[key] = value;
            if (file == null) return;
            var lines = new List<string>();
            foreach (var pair in values) lines.Add((pair.Value is int ? "int" : "string") + "\t" + pair.Key + "\t" + pair.Value);
            File.WriteAllLines(file, lines);
        }
    }

    public static class Debug {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }
}
