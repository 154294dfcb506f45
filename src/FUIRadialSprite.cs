/*
 * Builds a triangle-fan mesh that fills the part of a rectangle swept from _From to _To degrees.
 * Start looks up the atlas sprite once and builds the mesh, and Setup rebuilds it when the angles
 * change. GenerateAngles turns the sweep into rim angles, and CreateMesh projects each one onto
 * the rectangle's edge, giving matching positions and atlas UVs around a centre vertex. Without an
 * atlas or sprite, the filter's mesh is cleared.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
[ExecuteInEditMode]
public class FUIRadialSprite : MonoBehaviour {
    public FUIAtlas _Atlas;
    public string _SpriteGUID;
    public EAnchor _Anchor;
    public float _Width = 100;
    public float _Height = 100;
    public Color _Color = Color.white;

    public float _From;
    public float _To;

    private CSpriteInfo _Sprite = null;
    private MeshFilter _MeshFilter;
    private List<float> _Angles = new List<float>();

    private void Init() {
        if (_MeshFilter == null) {
            _MeshFilter = GetComponent<MeshFilter>();
        }
    }

    private void Start() {
        this._Sprite = this._Atlas != null ? this._Atlas.GetSprite(this._SpriteGUID) : null;
        this.CreateMesh();
    }

    [ContextMenu("Create Mesh")]
    private void CreateMesh() {
        this.Init();

        this.GenerateAngles();

        if (this._Atlas != null && this._Sprite != null) {
            Vector3 origin = Vector3.zero;
            // origin is the rectangle's centre relative to the pivot; for TOP_LEFT it lies half a
            // width right and half a height down.
            switch (this._Anchor) {
            case EAnchor.CENTER:        origin = Vector3.zero; break;
            case EAnchor.TOP_LEFT:      origin = new Vector3(this._Width / 2.0f, -this._Height / 2.0f, 0.0f); break;
            case EAnchor.TOP:           origin = new Vector3(0.0f, -this._Height / 2.0f, 0.0f); break;
            case EAnchor.TOP_RIGHT:     origin = new Vector3(-this._Width / 2.0f, -this._Height / 2.0f, 0.0f); break;
            case EAnchor.LEFT:          origin = new Vector3(this._Width / 2.0f, 0.0f, 0.0f); break;
            case EAnchor.RIGHT:         origin = new Vector3(-this._Width / 2.0f, 0.0f, 0.0f); break;
            case EAnchor.BOTTOM_LEFT:   origin = new Vector3(this._Width / 2.0f, this._Height / 2.0f, 0.0f); break;
            case EAnchor.BOTTOM:        origin = new Vector3(0.0f, this._Height / 2.0f, 0.0f); break;
            case EAnchor.BOTTOM_RIGHT:  origin = new Vector3(-this._Width / 2.0f, this._Height / 2.0f, 0.0f); break;
            }

            Mesh mesh = this._MeshFilter.GetMeshForEdit();
            Vector2 offset = new Vector2(this._Sprite._Offset.x / this._Atlas._TextureWidth, this._Sprite._Offset.y / this._Atlas._TextureHeight);
            Vector2 dimensions = new Vector2(this._Sprite._Dimensions.x / this._Atlas._TextureWidth, this._Sprite._Dimensions.y / this._Atlas._TextureHeight);

            Vector3[] vertices = new Vector3[this._Angles.Count + 1];
            Color[] colors = new Color[vertices.Length];
            Vector3[] normals = new Vector3[vertices.Length];
            Vector2[] uv = new Vector2[vertices.Length];

            vertices[0] = origin;
            colors[0] = this._Color;
            normals[0] = -Vector3.forward;
            // The centre vertex maps to the middle of the sprite rect, and rim UVs are offset from
            // it in the same proportions as the positions.
            uv[0] = new Vector2(dimensions.x / 2.0f, dimensions.y / 2.0f) + offset;

            for (int i=0; i<this._Angles.Count; i++) {
                float cos = Mathf.Cos(this._Angles[i]);
                float sin = Mathf.Sin(this._Angles[i]);
                // Angles live in a space normalised to the rectangle, so 45 degrees always meets a
                // corner at (0.5W, 0.5H) whatever the aspect ratio. When cos is exactly 0, tan is
                // infinite and sign / tan gives x = 0.
                float tan = sin / cos;

                // Check if (interception-)point is on left/right or top/bottom side of the sprite
                if (Mathf.Abs(cos) > Mathf.Abs(sin)) {
                    // [-|left, +|right]
                    float sign = cos > 0.0f ? 0.5f : -0.5f;
                    vertices[i+1] = new Vector3(sign * this._Width, sign * tan * this._Height, 0.0f) + origin;
                    uv[i+1] = uv[0] + new Vector2(sign * dimensions.x, sign * tan * dimensions.y);
                } else {
                    // [-|bottom, +|top]
                    float sign = sin > 0.0f ? 0.5f : -0.5f;
                    vertices[i+1] = new Vector3(sign / tan * this._Width, sign * this._Height, 0.0f) + origin;
                    uv[i+1] = uv[0] + new Vector2(sign / tan * dimensions.x, sign * dimensions.y);
                }

                colors[i+1] = this._Color;
                normals[i+1] = -Vector3.forward;
            }

            // Rim vertices n give n - 1 triangles; three angles give four vertices and two
            // triangles.
            int[] triangles = new int[(vertices.Length - 2) * 3];

            int triangleOffset = 0;
            for (int i=2; i<vertices.Length; i++) {
                triangles[triangleOffset++] = 0;
                triangles[triangleOffset++] = i;
                triangles[triangleOffset++] = i-1;
            }

            mesh.vertices = vertices;
            mesh.colors = colors;
            mesh.normals = normals;
            mesh.uv = uv;
            mesh.triangles = triangles;

            _MeshFilter.mesh = mesh;
        } else {
            _MeshFilter.mesh = null;
        }
    }

    private void GenerateAngles() {
        // Adding 360 after the modulo keeps start within (0, 720), so the int cast below acts as a
        // floor. For _From 0 and _To 90, start is 360 and end is 450.
        float start = _From % 360.0f + 360.0f;
        float end = start + (_To - _From);

        _Angles.Clear();
        _Angles.Add(start * Mathf.Deg2Rad);

        // Inserts each corner angle (45 + 90k) between start and end so the fan bends round
        // corners instead of cutting across them; here that gives 360, 405, 450, which are the
        // right edge midpoint, the top-right corner and the top edge midpoint.
        for (float angle = (((int)((start + 45.0f) / 90.0f))+1) * 90.0f - 45.0f; angle < end; angle += 90.0f) {
            _Angles.Add(angle * Mathf.Deg2Rad);
        }

        _Angles.Add(end * Mathf.Deg2Rad);
    }

    public void Setup(float from, float to) {
        // Rebuilds only when an angle changes, reusing the sprite looked up in Start.
        if (this._From != from || this._To != to) {
            this.Init();

            _From = from;
            _To = to;

            this.CreateMesh();
        }
    }

    public void OnDestroy() {
        // The filter may not be cached yet if no mesh was ever built.
        this.Init();
        _MeshFilter.DestroyMesh();
    }
}
