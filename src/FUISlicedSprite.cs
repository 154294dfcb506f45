using UnityEngine;

/// <summary>
/// The nine-slice sprite: the sprite's _Left, _Right, _Bottom and _Top borders keep their size and
/// the middle stretches to fill _Width x _Height.
/// </summary>
public class FUISlicedSprite : FUISpriteBase
{
	protected override void CreateMesh()
	{
		// Without a sprite BuildGrid makes no mesh; the empty one only stands in for its size.
		CSpriteInfo sprite = _Sprite ?? new CSpriteInfo();
		Vector2 dimensions = sprite._Dimensions;

		BuildGrid(new[] { 0.0f, sprite._Left, _Width - sprite._Right, _Width }, new[] { 0.0f, sprite._Bottom, _Height - sprite._Top, _Height },
			new[] { 0.0f, sprite._Left, dimensions.x - sprite._Right, dimensions.x }, new[] { 0.0f, sprite._Bottom, dimensions.y - sprite._Top, dimensions.y });
	}
}
