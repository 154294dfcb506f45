using UnityEngine;
using System;

[Serializable]
public class CSpriteInfo
{
	public string _GUID;
	public float _Left, _Right, _Bottom, _Top;
	public Vector2 _Offset;
	public Vector2 _Dimensions;
}

/// <summary>
/// Runs in edit mode too, so Start builds the mesh in the editor as well as at runtime.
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

	protected CSpriteInfo _Sprite;
	protected MeshFilter _MeshFilter;

	/// <summary>
	/// Lazily fetches the MeshFilter so setters work even when called before Start.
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
	/// Empty here; subclasses build the geometry from _Sprite, _Width, _Height and _Anchor.
	/// </summary>
	[ContextMenu("Create Mesh")]
	protected virtual void CreateMesh()
	{
	}

	public void ChangeColor(Color color)
	{
		_Color = color;

		Init();

		// Reading MeshFilter.mesh gives this renderer its own mesh instance, so recolouring does
		// not touch other objects sharing the mesh.
		Mesh mesh = _MeshFilter.mesh;

		if (mesh != null)
		{
			// Only existing vertex colours are replaced; a mesh with no colours stays uncoloured.
			Color[] colors = mesh.colors;

			for (var i = 0; i < colors.Length; ++i)
			{
				colors[i] = color;
			}

			mesh.colors = colors;
		}
	}

	/// <summary>
	/// Each setter rebuilds the whole mesh; SetSize changes both sides with a single rebuild.
	/// </summary>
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
