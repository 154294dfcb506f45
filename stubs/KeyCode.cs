// Stand-in for the Unity engine: the keys.
namespace UnityEngine
{
    public enum KeyCode
    {
        None
    }
}
