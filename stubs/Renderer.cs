// Stand-in for the Unity engine: draws nothing. Its bounds are those of the object's text, as wide
// as the widest line (characters × characterSize) and a characterSize high a line.
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Bounds bounds
        {
            get
            {
                TextMesh textMesh = GetComponent<TextMesh>();
                string[] lines = (textMesh == null ? string.Empty : textMesh.text ?? string.Empty).Split('\n');
                float size = textMesh == null ? 0f : textMesh.characterSize;
                return new Bounds(transform.position, new Vector3(lines.Max(line => line.Length) * size, lines.Length * size));
            }
        }
    }
}
