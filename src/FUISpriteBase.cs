/*
 * Base for sprite components that draw an atlas region as a coloured mesh. Start looks up the
 * sprite record by GUID and calls the virtual CreateMesh, and BuildGrid is the helper that fills
 * the mesh from grid coordinates. The size setters store new dimensions and rebuild through
 * CreateMesh, while ChangeColor rewrites vertex colours on the existing mesh. Every entry point
 * calls Init first so the MeshFilter is cached before use.
 */
using UnityEngine;
using System;

/// <summary>
/// BuildGrid reads only _Offset from this record, as the sprite's corner on the atlas in pixels.
/// </summary>
[Serializable]
public class CSpriteInfo
{
	public string _GUID;
	public float _Left, _Right, _Bottom, _Top;
	public Vector2 _Offset;
	public Vector2 _Dimensions;
}

/// <summary>
/// ExecuteInEditMode makes Start, and so the mesh build, run in the editor as well.
/// </summary>
[ExecuteInEditMode]	
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class FUISpriteBase : MonoBehaviour 
{
	public FUIAtlas _Atlas;
	public string _SpriteGUID;
	public float _Width = 100.0f;
	public float _Height = 100.0f;
	public Color _Color = Color.white;
	public EAnchor _Anchor;

	/// <summary>
	/// Stays null when no atlas is set, and BuildGrid then clears the mesh instead of building one.
	/// </summary>
	protected CSpriteInfo _Sprite;
	protected MeshFilter _MeshFilter;

	/// <summary>
	/// Caches the MeshFilter on first use, so methods called before or without Start can still
	/// reach it.
	/// </summary>
	protected void Init()
	{
		if (_MeshFilter == null)
		{	
			_MeshFilter = GetComponent<MeshFilter>();
		}
	}

	void Start()
	{
		if (_Atlas != null)
		{
			_Sprite = _Atlas.GetSprite(_SpriteGUID);
			
			CreateMesh();
		}
	}

	/// <summary>
	/// Empty in this class, so Start, the size setters and this context menu entry rebuild nothing
	/// unless a subclass overrides it.
	/// </summary>
	[ContextMenu("Create Mesh")]
	protected virtual void CreateMesh()
	{
	}

	/// <summary>
	/// Builds the mesh as a grid of quads whose columns and rows lie at xs and ys within the
	/// _Width x _Height rectangle placed by _Anchor, with texture coordinates at us and vs in pixels
	/// from the sprite's corner on the atlas. Without a sprite there is no mesh.
	/// </summary>
	protected void BuildGrid(float[] xs, float[] ys, float[] us, float[] vs)
	{
		Init();

		if (_Atlas == null || _Sprite == null)
		{
			_MeshFilter.mesh = null;
			return;
		}

		// Anchors without a case keep zero, which puts the rectangle's bottom-left corner at the
		// transform; CENTER with 100 x 100 gives (-50, -50), so xs from 0 to 100 span -50 to 50.
		Vector3 origin = Vector3.zero;
		switch (_Anchor)
		{
		case EAnchor.CENTER:		origin = new Vector3(-_Width / 2.0f, -_Height / 2.0f, 0.0f); break;
		case EAnchor.TOP_LEFT:		origin = new Vector3(0.0f, -_Height, 0.0f); break;
		case EAnchor.TOP:			origin = new Vector3(-_Width / 2.0f, -_Height, 0.0f); break;
		case EAnchor.TOP_RIGHT:		origin = new Vector3(-_Width, -_Height, 0.0f); break;
		case EAnchor.LEFT:			origin = new Vector3(0.0f, -_Height / 2.0f, 0.0f); break;
		case EAnchor.RIGHT:			origin = new Vector3(-_Width, -_Height / 2.0f, 0.0f); break;
		case EAnchor.BOTTOM:		origin = new Vector3(-_Width / 2.0f, 0.0f, 0.0f); break;
		case EAnchor.BOTTOM_RIGHT:	origin = new Vector3(-_Width, 0.0f, 0.0f); break;
		}

		int columns = xs.Length;
		// Vertices are row-major; a 4 x 4 grid gives 16 vertices, 9 quads and 54 triangle indices,
		// while a single entry in either array gives vertices but no triangles.
		Vector3[] vertices = new Vector3[columns * ys.Length];
		Color[] colors = new Color[vertices.Length];
		Vector3[] normals = new Vector3[vertices.Length];
		Vector2[] uv = new Vector2[vertices.Length];
		int[] triangles = new int[(columns - 1) * (ys.Length - 1) * 6];
		int t = 0;

		for (int row = 0; row < ys.Length; row++)
		{
			for (int column = 0; column < columns; column++)
			{
				int i = row * columns + column;

				vertices[i] = origin + new Vector3(xs[column], ys[row], 0.0f);
				colors[i] = _Color;
				// Normals point along -Z, toward a camera looking down +Z.
				normals[i] = -Vector3.forward;
				// With an offset x of 64, a u of 32 and a texture width of 256, the u coordinate
				// is 96 / 256 = 0.375.
				uv[i] = new Vector2((_Sprite._Offset.x + us[column]) / _Atlas._TextureWidth, (_Sprite._Offset.y + vs[row]) / _Atlas._TextureHeight);

				// Two clockwise triangles for the quad above and to the right of this vertex.
				if (row > 0 && column > 0)
				{
					// When ys increase, i is the quad's top-right corner and below - 1 its
					// bottom-left.
					int below = i - columns;

					triangles[t++] = below - 1;
					triangles[t++] = i - 1;
					triangles[t++] = i;
					triangles[t++] = below - 1;
					triangles[t++] = i;
					triangles[t++] = below;
				}
			}
		}

		Mesh mesh = _MeshFilter.GetMeshForEdit();
		mesh.vertices = vertices;
		mesh.colors = colors;
		mesh.normals = normals;
		mesh.uv = uv;
		// Triangles are assigned after vertices because Unity checks the indices against the
		// mesh's current vertex count.
		mesh.triangles = triangles;
		_MeshFilter.mesh = mesh;
	}

	public void ChangeColor(Color color)
	{
		// Stored first so a later rebuild through BuildGrid keeps this colour even when no mesh
		// exists yet.
		_Color = color;

		Init();

		Mesh mesh = _MeshFilter.mesh;

		if (mesh != null)
		{
			Color[] colors = mesh.colors;

			for (var i = 0; i < colors.Length; ++i)
			{
				colors[i] = color;
			}

			mesh.colors = colors;
		}
	}

	public void SetWidth(float width)
	{
		Init();

		_Width = width;

		CreateMesh();
	}

	public void SetHeight(float height)
	{
		Init();
		
		_Height = height;

		CreateMesh();
	}

	public void SetSize(float width, float height)
	{
		Init();

		_Width = width;
		_Height = height;

		CreateMesh();
	}
}
