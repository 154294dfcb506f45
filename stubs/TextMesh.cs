// Stand-in for the Unity engine: a text shown in the scene; its renderer measures it.
namespace UnityEngine
{
    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;

        public Color color { get; set; } = Color.white;

        public TextAnchor anchor { get; set; }

        public float characterSize { get; set; } = 1f;
    }
}
