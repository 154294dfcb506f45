/*
 * Keeps a touch flag that OnTouch sets during a frame and LateUpdate clears, recolouring the
 * sprite only when the touched state flips between frames.
 */
using UnityEngine;

public class FUIMultitouchButton : FUIMultitouchWidget
{
	public FUISpriteBase _Sprite;
	public KeyCode _KeyCode;

	public Color _NormalColor = Color.white;
	public Color _PressColor = Color.gray;

	private bool _WasTouched;
	private bool _IsTouched;

	void LateUpdate()
	{
		if (_Sprite != null)
		{
			if (_WasTouched != _IsTouched)
			{
				_Sprite.ChangeColor(_IsTouched ? _PressColor : _NormalColor);
			}
		}

		// Because the flag is cleared every frame, a held touch must call OnTouch again each frame
		// to stay pressed.
		_WasTouched = _IsTouched;
		_IsTouched = false;
	}

	public override void OnTouch()
	{
		base.OnTouch();

		_IsTouched = true;
	}

	public bool IsPressed()
	{
		return _IsTouched;
	}
	
	/// <summary>
	/// True only in the first touched frame, between OnTouch and LateUpdate, since _WasTouched
	/// still holds the previous frame's state.
	/// </summary>
	public bool WasClicked()
	{
		return !_WasTouched && _IsTouched;
	}
}
