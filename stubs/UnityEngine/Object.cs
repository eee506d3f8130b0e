/*
 * Stand-in for the Unity 4 engine's object model: Object, GameObject, Component, Transform and
 * MonoBehaviour with its coroutines and invokes. Only the members the game's scripts use, and the
 * few a host needs to build a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name = "";
        internal bool destroyed;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Copies the whole hierarchy, each component with its field values; every reference into
        // the copied hierarchy points at the copy.
        public static Object Instantiate(Object original) {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var sources = new List<GameObject>();
            ((GameObject)original).Collect(sources);
            var copies = new List<GameObject>();
            foreach (GameObject source in sources) {
                var copy = (GameObject)source.MemberwiseClone();
                copy.components = new List<Component>();
                copy.isAsset = false;
                map[source] = copy;
                copies.Add(copy);
                foreach (Component c in source.components) {
                    var k = (Component)c.MemberwiseClone();
                    copy.components.Add(k);
                    map[c] = k;
                }
            }
            foreach (object copy in map.Values) if (copy is Component) Relink(copy, map);
            copies[0].name += "(Clone)";
            Engine.scene.AddRange(copies);
            return copies[0];
        }

        static Dictionary<Type, List<FieldInfo>> links = new Dictionary<Type, List<FieldInfo>>();

        static void Relink(object copy, Dictionary<object, object> map) {
            List<FieldInfo> fields;
            if (!links.TryGetValue(copy.GetType(), out fields)) {
                links[copy.GetType()] = fields = new List<FieldInfo>();
                for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (typeof(Object).IsAssignableFrom(f.FieldType) || typeof(Object[]).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(List<Transform>))
                            fields.Add(f);
            }
            foreach (FieldInfo f in fields) {
                object value = f.GetValue(copy), mapped;
                if (value is Object[]) {
                    var array = (Array)((Array)value).Clone();
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) != null && map.TryGetValue(array.GetValue(i), out mapped)) array.SetValue(mapped, i);
                    f.SetValue(copy, array);
                } else if (value is List<Transform>) {
                    f.SetValue(copy, ((List<Transform>)value).ConvertAll(t => (Transform)map[t]));
                } else if (value != null && map.TryGetValue(value, out mapped)) {
                    f.SetValue(copy, mapped);
                }
            }
            if (copy is MonoBehaviour) ((MonoBehaviour)copy).started = false;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) {
            if (obj != null) Engine.destroying.Add(obj);
        }
    }

    public sealed class GameObject : Object {
        public string tag = "Untagged";
        internal bool activeSelf = true, isAsset;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

        internal bool activeInHierarchy {
            get { return activeSelf && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
        /// enabled scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new() {
            T c = new T();
            c.go = this;
            // As the engine's serialisation does, a public string field left null reads "".
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component {
            foreach (Component c in components) if (c is T) return (T)c;
            return null;
        }
        public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
        public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

        public static GameObject Find(string name) {
            // The name is compared whole. Unity's Find also takes a path with "/" to reach a
            // child.
            foreach (GameObject g in Engine.scene) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag) {
            // A tag that is not defined gives an empty array in this stub, unlike Unity, which
            // throws.
            return Engine.scene.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal void Collect(List<GameObject> list) {
            list.Add(this);
            foreach (Transform child in transform.children) child.gameObject.Collect(list);
        }
    }

    public class Component : Object {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() where T : Component { return go.GetComponents<T>(); }
    }

    // World position is the parent's plus the local one; rotation and scale are kept as set.
    public class Transform : Component, IEnumerable {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position {
            // Parent rotation and scale are left out here. In Unity the local position is rotated
            // and scaled by the parent before the parent's position is added.
            get { return (object)parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = (object)parentTransform == null ? value : value - parentTransform.position; }
        }
        /// <summary>
        /// In Unity rotation is the world rotation, combining the parents' with the local one. Here
        /// it is the local rotation alone.
        /// </summary>
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

        // Setting the parent keeps the local position.
        public Transform parent {
            get { return parentTransform; }
            // Unity's parent setter keeps the world position and changes the local one, the
            // reverse of this stub.
            set {
                if ((object)parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if ((object)value != null) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }
    }

    public class MonoBehaviour : Component {
        internal bool started;

        // Runs at once to its first yield; the frame loop resumes it.
        public Coroutine StartCoroutine(IEnumerator routine) {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) {
            Engine.invokes.Add(new Invocation { owner = this, method = methodName, at = Time.now + time, rate = repeatRate });
        }

        public static void print(object message) { Debug.Log(message); }

        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        // Calls a message such as Update or OnTriggerEnter2D, private or public, where the script
        // has it. As in the engine, an exception is logged and the game goes on.
        internal void Send(string message, params object[] args) {
            MethodInfo method;
            string key = GetType().FullName + "." + message;
            if (!methods.TryGetValue(key, out method))
                methods[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try {
                method.Invoke(this, args);
            } catch (TargetInvocationException e) {
                Debug.Log(e.InnerException);
            }
        }
    }

    public sealed class Coroutine {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        object waitingFor;
        double until;
        int frame;

        // null or 0 waits a frame, WaitForSeconds waits scaled time, a Coroutine waits for it.
        internal bool ready {
            get {
                if (waitingFor is Coroutine) return ((Coroutine)waitingFor).done;
                if (waitingFor is WaitForSeconds) return Time.Reached(until);
                return Engine.frameCount > frame;
            }
        }

        // A routine stops with its object.
        internal void Step() {
            if (owner == null || !routine.MoveNext()) {
                done = true;
                return;
            }
            waitingFor = routine.Current;
            frame = Engine.frameCount;
            if (waitingFor is WaitForSeconds) until = Time.now + ((WaitForSeconds)waitingFor).seconds;
        }
    }

    public sealed class WaitForSeconds {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    sealed class Invocation {
        internal MonoBehaviour owner;
        internal string method;
        internal double at;
        internal float rate;

        // A repeating invoke catches up when its rate is under a frame.
        internal void Run() {
            while (owner != null && Time.Reached(at)) {
                owner.Send(method);
                if (rate <= 0) {
                    Engine.invokes.Remove(this);
                    return;
                }
                at += rate;
            }
            if (owner == null) Engine.invokes.Remove(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
