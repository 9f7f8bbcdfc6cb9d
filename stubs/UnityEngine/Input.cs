// Stand-in for Unity's Input. Its setters (SetMouseButton, SetKey, SetTouches and the settable
// mousePosition) are the stand-in's own addition, for a host or a test to play the player.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
        static HashSet<string> nextDown = new HashSet<string>(), nextUp = new HashSet<string>();
        static Touch[] touches = new Touch[0];
        static Vector3 lastMouse, mouseDelta;

        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButton(int button) { return held.Contains("mouse " + button); }
        public static bool GetMouseButtonDown(int button) { return down.Contains("mouse " + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains("mouse " + button); }
        /// <summary>
        /// An unknown key name gives false here, where Unity throws an ArgumentException.
        /// </summary>
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool GetKeyUp(string name) { return up.Contains(name); }

        public static float GetAxis(string axisName)
        {
            // Only the two mouse axes exist here, as the raw change of mousePosition over the last
            // frame; any other name gives 0, where Unity throws for an undefined axis.
            return axisName == "Mouse X" ? mouseDelta.x : axisName == "Mouse Y" ? mouseDelta.y : 0;
        }

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static void SetMouseButton(int button, bool pressed) { SetKey("mouse " + button, pressed); }

        // Down and Up are true during the one frame after the change.
        public static void SetKey(string name, bool pressed)
        {
            if (pressed && held.Add(name)) nextDown.Add(name);
            if (!pressed && held.Remove(name)) nextUp.Add(name);
        }

        public static void SetTouches(params Touch[] current) { touches = current; }

        internal static void NextFrame()
        {
            down = nextDown;
            up = nextUp;
            nextDown = new HashSet<string>();
            nextUp = new HashSet<string>();
            mouseDelta = mousePosition - lastMouse;
            lastMouse = mousePosition;
        }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            up.Clear();
            nextDown.Clear();
            nextUp.Clear();
            touches = new Touch[0];
            mousePosition = lastMouse = mouseDelta = Vector3.zero;
        }
    }
}
