using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The texture that the sprites are cut from: its size in pixels and where each sprite lies on it.
/// </summary>
public class FUIAtlas : MonoBehaviour
{
	public int _TextureWidth;
	public int _TextureHeight;
	public List<CSpriteInfo> _Sprites = new List<CSpriteInfo>();

	public CSpriteInfo GetSprite(string guid)
	{
		return _Sprites.Find(sprite => sprite._GUID == guid);
	}
}
