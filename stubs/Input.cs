// Stand-in for Unity's input: the host holds keys and the mouse button between frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, LeftArrow, RightArrow, A, D }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), now = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static bool mouseHeld, mouseNow, mouseBefore;
        public static Vector3 mousePosition;

        // set by the host; read by the game from the next frame
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key); else held.Remove(key);
        }

        public static void SetMouse(bool down, Vector3 position)
        {
            mouseHeld = down;
            mousePosition = position;
        }

        internal static void NextFrame()
        {
            before = now;
            now = new HashSet<KeyCode>(held);
            mouseBefore = mouseNow;
            mouseNow = mouseHeld;
        }

        internal static void Clear()
        {
            held.Clear(); now.Clear(); before.Clear();
            mouseHeld = mouseNow = mouseBefore = false;
        }

        public static bool GetKey(KeyCode key) { return now.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return now.Contains(key) && !before.Contains(key); }
        /// <summary>
        /// The button argument is ignored and every button reads as the one mouse state, unlike
        /// Unity, which tracks buttons 0, 1 and 2 separately.
        /// </summary>
        public static bool GetMouseButton(int button) { return mouseNow; }
        public static bool GetMouseButtonDown(int button) { return mouseNow && !mouseBefore; }
        public static bool GetMouseButtonUp(int button) { return !mouseNow && mouseBefore; }
    }
}
