// Stand-in for the Unity engine: a 2D collider.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}
