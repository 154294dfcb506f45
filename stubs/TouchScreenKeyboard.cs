// Stand-in for the Unity engine: the device keyboard. A test types into the one last opened by
// setting its text, and ends it with done.
namespace UnityEngine
{
    public class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }

        public static TouchScreenKeyboard lastOpened { get; private set; }

        public string text { get; set; }

        public bool done { get; set; }

        public bool active { get; set; }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
        {
            return lastOpened = new TouchScreenKeyboard { text = text, active = true };
        }
    }
}
