// Stand-in for the Unity engine: the device's input. A test sets it as the device would: the
// pointer's position and whether its button is held, and the touches; the button's down and up
// are told against the frame before.
namespace UnityEngine
{
    public static class Input
    {
        static bool _WasHeld;

        /// <summary>
        /// Whether the pointer's button (button 0) is held, as the device reports it.
        /// </summary>
        public static bool mouseButtonHeld { get; set; }

        public static Vector3 mousePosition { get; set; }

        public static Touch[] touches { get; set; } = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetMouseButton(int button) => button == 0 && mouseButtonHeld;

        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !_WasHeld;

        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseButtonHeld && _WasHeld;

        internal static void EndFrame() => _WasHeld = mouseButtonHeld;

        internal static void Reset()
        {
            _WasHeld = mouseButtonHeld = false;
            mousePosition = Vector3.zero;
            touches = new Touch[0];
        }
    }
}
