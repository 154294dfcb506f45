/*
 * Blends a sprite's colour from _Color toward _Flash by a curve evaluated over _Time seconds, then
 * disables itself until Flash runs again.
 */
using UnityEngine;

public class FUISpriteFlash : MonoBehaviour
{
	public FUISpriteBase _Sprite;
	public Color _Color;
	public Color _Flash;
	public AnimationCurve _FlashAnimation;
	public float _Time;

	private float _Progress;

	void Update()
	{
		// A _Time of zero makes the step infinite, which clamps to 1, so the flash ends in one
		// frame.
		_Progress = Mathf.Clamp01(_Progress + Time.deltaTime / _Time);

		_Sprite.ChangeColor(Color.Lerp(_Color, _Flash, _FlashAnimation.Evaluate(_Progress)));

		if (_Progress >= 1.0f)
		{
			enabled = false;
		}
	}

	public void Flash()
	{
		enabled = true;
		_Progress = 0.0f;

		// Calling Update directly applies the starting colour at once instead of a frame later.
		Update();
	}

	public void Flash(Color color)
	{
		_Flash = color;

		Flash();
	}
}
