// Stand-in for the Unity engine: the device keyboard's layouts.
namespace UnityEngine
{
    public enum TouchScreenKeyboardType
    {
        Default
    }
}
