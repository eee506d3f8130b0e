/*
 * Stand-in for the Unity 4 engine's components and immediate-mode GUI: GUITexture, GUIText,
 * Texture, Sprite, renderers, ParticleSystem, Camera, AudioSource, the 2D physics parts
 * (Rigidbody2D without gravity or contacts, HingeJoint2D, Collider2D), GUI, GUIStyle and GUISkin.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {

    public class Texture : Object { }

    public class Sprite : Object { }

    public class GUITexture : Component {
        public Texture texture;

        // The rect centred on the viewport position, sized by the scale, in screen pixels.
        public bool HitTest(Vector3 screenPosition) {
            Vector3 p = transform.position, s = transform.localScale;
            return Math.Abs(screenPosition.x - p.x * Screen.width) <= s.x * Screen.width / 2
                && Math.Abs(screenPosition.y - p.y * Screen.height) <= s.y * Screen.height / 2;
        }
    }

    public class GUIText : Component {
        public string text = "";
        public int fontSize;
    }

    public class Renderer : Component {
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer {
        public Sprite sprite;
    }

    public class ParticleSystem : Component { }

    public class Camera : Component {
        public static Camera main {
            get {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length > 0 ? cameras[0].GetComponent<Camera>() : null;
            }
        }
    }

    public class AudioSource : Component {
        public bool isPlaying;
        public float volume = 1;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // Each physics step moves and turns the transform by the velocities; no gravity, no contacts.
    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float angularVelocity;

        public void AddForce(Vector2 force) { velocity = velocity + force * Engine.step; }
        public void AddTorque(float torque) { angularVelocity += torque * Engine.step; }

        internal void Step(float dt) {
            transform.position = transform.position + (Vector3)(velocity * dt);
            Quaternion r = transform.rotation;
            double half = Math.Atan2(r.z, r.w) + angularVelocity * dt * Math.PI / 360;
            transform.rotation = new Quaternion(0, 0, (float)Math.Sin(half), (float)Math.Cos(half));
        }
    }

    public struct JointMotor2D {
        public float motorSpeed;
        public float maxMotorTorque;
    }

    public class HingeJoint2D : Component {
        public JointMotor2D motor;
    }

    public class Collider2D : Component {
        public bool isTrigger;
    }

    public class GUIStyleState {
        public Color textColor;
    }

    public class GUIStyle {
        public int fontSize;
        public bool wordWrap;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object {
        public GUIStyle[] customStyles;
    }

    // GUI y runs from the top. What the last OnGUI calls drew is kept for the host.
    public static class GUI {
        public static List<string> drawn = new List<string>();

        // True in the frame the pointer is let go inside the rect.
        public static bool Button(Rect position, string text, GUIStyle style) {
            drawn.Add("button " + position);
            Vector2 point;
            return Input.Released(out point) && position.Contains(new Vector2(point.x, Screen.height - point.y));
        }

        public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + (image == null ? "" : image.name)); }

        // A label's text starts at its top: it is seen when that top lies inside the scroll view
        // it is drawn in, or anywhere when it is drawn outside one.
        public static void Label(Rect position, string text, GUIStyle style) {
            float top = position.y + shift;
            if (!scrolling || top >= view.y && top < view.y + view.height) drawn.Add(text);
        }

        // A scroll view shows its content within position, moved up by the view rect's top and
        // the scroll position.
        static bool scrolling;
        static Rect view;
        static float shift;

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
            scrolling = true;
            view = position;
            shift = position.y - viewRect.y - scrollPosition.y;
            return scrollPosition;
        }

        public static void EndScrollView() {
            scrolling = false;
            shift = 0;
        }
    }
}
