using UnityEngine;

/// <summary>
/// The plain sprite: one quad of _Width x _Height showing the whole sprite.
/// </summary>
public class FUIPlane : FUISpriteBase
{
	protected override void CreateMesh()
	{
		// Without a sprite BuildGrid makes no mesh; the empty one only stands in for its size.
		CSpriteInfo sprite = _Sprite ?? new CSpriteInfo();

		BuildGrid(new[] { 0.0f, _Width }, new[] { 0.0f, _Height }, new[] { 0.0f, sprite._Dimensions.x }, new[] { 0.0f, sprite._Dimensions.y });
	}

	/// <summary>
	/// Recolours the plane with its colour at the given alpha.
	/// </summary>
	public void SetAlpha(float alpha)
	{
		ChangeColor(_Color.WithAlpha(alpha));
	}
}
