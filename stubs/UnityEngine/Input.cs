/*
 * Stand-in for the Unity 4 engine's Input: touches, the left mouse button, keys, the Jump button
 * and the accelerometer, as the host sets them for the frame.
 */
using System.Collections.Generic;

namespace UnityEngine {

    public enum KeyCode { Escape, LeftArrow, RightArrow }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        static bool mouseDown, mouseUp, mouseHeld, jump;
        static List<Touch> touches = new List<Touch>();
        static List<KeyCode> keys = new List<KeyCode>(), keysUp = new List<KeyCode>();

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 ever reads true in this stub. Unity also reports buttons 1 and 2 as the
        /// right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
        /// <summary>
        /// Any name but "Jump" gives false here. Unity instead throws for a button name not set up
        /// in its input manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return buttonName == "Jump" && jump; }

        static bool phone {
            get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
        }

        // The host's side: a phone gets a touch, the editor the left mouse button.
        public static void Press(Vector2 point) {
            if (phone) {
                touches = new List<Touch> { new Touch { phase = TouchPhase.Began, position = point } };
            } else {
                mousePosition = point;
                mouseDown = mouseHeld = true;
            }
        }

        public static void Release() {
            if (phone) {
                if (touches.Count > 0) touches[0] = new Touch { phase = TouchPhase.Ended, position = touches[0].position };
            } else {
                mouseUp = true;
                mouseHeld = false;
            }
        }

        public static void HoldKey(KeyCode key) { keys.Add(key); }

        public static void ReleaseKey(KeyCode key) {
            keys.Remove(key);
            keysUp.Add(key);
        }

        public static void Jump() { jump = true; }

        // Where the pointer was let go this frame, for GUI.Button.
        internal static bool Released(out Vector2 point) {
            if (phone) {
                point = touches.Count > 0 ? touches[0].position : new Vector2(0, 0);
                return touches.Count > 0 && touches[0].phase == TouchPhase.Ended;
            }
            point = mousePosition;
            return mouseUp;
        }

        internal static void EndFrame() {
            mouseDown = mouseUp = jump = false;
            keysUp.Clear();
            touches = touches.FindAll(t => t.phase != TouchPhase.Ended)
                .ConvertAll(t => new Touch { phase = TouchPhase.Stationary, position = t.position });
        }
    }
}
