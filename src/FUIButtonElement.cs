/*
 * Colors an optional sprite and label that belong to an FUIComplexButton, picking one of three
 * colors from its enabled and pressed flags.
 */
using UnityEngine;

[System.Serializable]
public class FUIButtonElement
{
    public FUISpriteBase _Sprite;
	public TextMesh _Label;
	public bool _OverrideColors;
	public Color _NormalColor 	= Color.white;
	public Color _PressColor 	= Color.gray;
	public Color _DisabledColor = Color.gray;
    
    /// <summary>
    /// Disabled takes precedence over pressed. When _OverrideColors is false, this element's own
    /// colors are ignored and the button's matching color is used.
    /// </summary>
    public void SetState (FUIComplexButton button, bool enabled, bool pressed)
    {
        Color c;
        
        if (enabled)
        {
            if (pressed)        
                c = _OverrideColors ? _PressColor : button._PressColor;            
            else        
                c = _OverrideColors ? _NormalColor : button._NormalColor;            
        }
        else
        {            
            c = _OverrideColors ? _DisabledColor : button._DisabledColor;        
        }
        
        if (_Sprite != null)
            _Sprite.ChangeColor(c);
		
		if (_Label != null)
			_Label.color = c;
    }    
}
