/*
 * A toggle widget that shows either its plain sprite or its check sprite and reports the new value
 * through FUIRoot.SendMessage to _OnCheckedChanged.
 */
using UnityEngine;

public class FUICheckbox : FUIWidget {
    
    public FUISpriteBase _CheckSprite;
    public FUISpriteBase _Sprite;
    public bool _Checked;
    public bool _DisableUncheck;
    public TextMesh _Label;
    public FUIEventHandler _OnCheckedChanged;
    
    public override void OnPress (bool pressed)
    {
        base.OnPress(pressed);
    }
    
    /// <summary>
    /// Both sprites must be assigned. The label takes the color of whichever sprite is shown.
    /// </summary>
    void SetState (bool isChecked)
    {
        _Sprite.gameObject.SetActive(!isChecked);        
        _CheckSprite.gameObject.SetActive(isChecked);
        
        if (_Label != null)
        {
            _Label.color = isChecked ? _CheckSprite._Color : _Sprite._Color;
        }
    }
    
    public override void OnClick ()
    {
        base.OnClick();
        
        // With _DisableUncheck set, clicking a checked box does nothing and sends no event.
        if (_DisableUncheck && _Checked)
        {
            return;
        }
        
        _Checked = !_Checked;
        SetState(_Checked);
        FUIRoot.SendMessage(_OnCheckedChanged, _Checked);
    }
    
    /// <summary>
    /// Unlike OnClick, this sends the event even when the value does not change.
    /// </summary>
    public void SetChecked (bool isChecked)
    {
        _Checked = isChecked;
        SetState(_Checked);        
        FUIRoot.SendMessage(_OnCheckedChanged, _Checked);
    }
}
