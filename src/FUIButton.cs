/*
 * A pressable widget that tints its sprite and label according to whether it is enabled and
 * pressed, and forwards clicks through FUIRoot.SendMessage. Both press changes and enable changes
 * end in UpdateState, the one place these colors are applied.
 */
using UnityEngine;

public class FUIButton : FUIWidget {
	
	public FUISpriteBase _Sprite;
	public TextMesh _Label;
	public Color _NormalColor 	= Color.white;
	public Color _PressColor 	= Color.gray;
	public Color _DisabledColor = Color.gray;
	public bool _Unselectable;
	public FUIEventHandler _OnClick;
	
	bool _IsEnabled = true;
	bool _IsPressed;

	public virtual void UpdateState ()
	{		
		// When disabled, _DisabledColor is used no matter what _IsPressed holds.
		if (_IsEnabled)
		{			
			if (_Sprite != null)
			{
				_Sprite.ChangeColor(_IsPressed ? _PressColor : _NormalColor);
			}
			
			if (_Label != null)
			{
				_Label.color = _IsPressed ? _PressColor : _NormalColor;
			}
		}
		else
		{
			if (_Sprite != null)
			{
				_Sprite.ChangeColor(_DisabledColor);
			}
			
			if (_Label != null)
			{
				_Label.color = _DisabledColor;
			}
		}
	}
	
	public override void OnPress (bool pressed)
	{
		base.OnPress(pressed);
		
		_IsPressed = pressed;
		UpdateState();
	}
	
	public override void OnClick ()
	{
		base.OnClick();
		
        FUIRoot.SendMessage(_OnClick);
	}
	
	public override bool IsSelectable ()
	{
		return !_Unselectable;
	}
	
	public void SetEnabled (bool enabled)
	{
		_IsEnabled = enabled;
		// Needs a Collider2D on the same object, or this line throws before UpdateState can run.
		GetComponent<Collider2D>().enabled = _IsEnabled;
		UpdateState();
	}
	
	public bool IsEnabled ()
	{
		return _IsEnabled;
	}
	
	/// <summary>
	/// Editor helper that copies the current sprite color, or else the label color, into
	/// _NormalColor; the sprite wins when both are set.
	/// </summary>
	[ContextMenu("Get Color")]
	public void GetEditorColor ()
	{
		if (_Sprite != null)
		{
			_NormalColor = _Sprite._Color;
		}
		else if (_Label != null)
		{
			_NormalColor = _Label.color;
		}
	}
	
	public bool IsPressed ()
	{
		return _IsPressed;
	}
}
