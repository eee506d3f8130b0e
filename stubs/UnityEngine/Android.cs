/*
 * Stand-in for the Unity 4 engine's Android Java bridge: it records the calls made on each Java
 * object; a static string field answers its name, and startActivity logs the intent's calls.
 */
using System.Collections.Generic;

namespace UnityEngine {

    public class AndroidJavaObject {
        public string className;
        public List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args) {
            Call(methodName, args);
            return default(T);
        }

        public void Call(string methodName, params object[] args) {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity") Debug.Log(className + " startActivity: " + string.Join(" ", ((AndroidJavaObject)args[0]).calls));
        }

        public T GetStatic<T>(string fieldName) {
            return typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject(fieldName);
        }

        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
