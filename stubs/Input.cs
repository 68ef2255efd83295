// Stand-in for the Unity engine: keyboard and mouse input. The host sets keys, mouse buttons and the
// mouse position; a change is seen by GetKeyDown/GetKeyUp and GetMouseButtonDown/GetMouseButtonUp
// during the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// Only a subset of Unity's key codes, numbered from zero here, whereas Unity gives them
        /// fixed values such as 97 for A.
        /// </summary>
        A, B, C, D, E, F, G, H, I, K, L, M, N, O, P, R, U, V, W, X,
        Alpha0, Alpha1, Alpha2, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        UpArrow, DownArrow, LeftArrow, RightArrow, Escape
    }

    public static class Input
    {
        private static readonly Edges<KeyCode> keys = new Edges<KeyCode>();
        private static readonly Edges<int> mouseButtons = new Edges<int>();

        public static Vector3 mousePosition { get; set; }

        public static void SetKey(KeyCode key, bool down) => keys.Set(key, down);

        public static void SetMouseButton(int button, bool down) => mouseButtons.Set(button, down);

        public static bool GetKeyDown(KeyCode key) => keys.down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => keys.up.Contains(key);

        public static bool GetMouseButtonDown(int button) => mouseButtons.down.Contains(button);

        public static bool GetMouseButtonUp(int button) => mouseButtons.up.Contains(button);

        internal static void NextFrame()
        {
            keys.NextFrame();
            mouseButtons.NextFrame();
        }

        private class Edges<T>
        {
            public HashSet<T> down = new HashSet<T>();
            public HashSet<T> up = new HashSet<T>();
            private HashSet<T> pendingDown = new HashSet<T>();
            private HashSet<T> pendingUp = new HashSet<T>();

            /// <summary>
            /// Records an edge, not a held state: setting a key down twice reports GetKeyDown on
            /// two frames, whereas Unity reports it only when the key goes from up to down.
            /// </summary>
            public void Set(T key, bool isDown) => (isDown ? pendingDown : pendingUp).Add(key);

            public void NextFrame()
            {
                down = pendingDown;
                up = pendingUp;
                pendingDown = new HashSet<T>();
                pendingUp = new HashSet<T>();
            }
        }
    }
}
