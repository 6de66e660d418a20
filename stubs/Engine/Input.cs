// Stand-in for the game engine: touch, mouse and key input, fed frame by frame by the host; GUITexture.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { E = 101, Q = 113, R = 114, W = 119 }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly bool[] held = new bool[3], down = new bool[3];
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        // The host's input for the next frame. Touches also press mouse button 0, as on a phone.
        public static void SetTouches(params Touch[] frameTouches)
        {
            touches = frameTouches;
            bool pressed = frameTouches.Any(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled);
            down[0] = pressed && !held[0];
            held[0] = pressed;
        }

        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndFrame()
        {
            keysDown.Clear();
            for (int i = 0; i < 3; i++) down[i] = false;
        }
    }

    // A screen-space picture placed by pixelInset alone, in pixels from the bottom-left corner.
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Texture texture;
        public bool HitTest(Vector3 screenPosition) { return enabled && pixelInset.Contains(screenPosition); }
    }
}
