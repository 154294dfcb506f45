/*
 * Drives two sprites, a base bar and an increment bar, along one axis. Each bar's length comes
 * from a 0–1 value scaled between _Border and _Range. Both bars share the direction and limits.
 * SetValues() reapplies the stored values from the editor menu, while SetValues(float) sets both
 * bars to one value.
 */
using UnityEngine;

public class FUIIncrementProgressBar : MonoBehaviour {

    public FUISpriteBase _Sprite;
    public FUISpriteBase _IncrementSprite;
    public EProgressBarDirection _Direction;
    public float _Range;
    public float _Border;
    public float _Value;
    public float _IncrementValue;
	
    [ContextMenu("Set Values")]
    public void SetValues ()
    {
        SetValue(_Value);
        SetIncrementValue(_IncrementValue);    
    }
    
    public void SetValue (float value)
    {        
        _Value = value;
        // For any direction other than the two handled here, _Value is stored but the sprite is
        // left unchanged.
        switch (_Direction)
        {
            case EProgressBarDirection.HORIZONTAL :
                // The length maps linearly. With _Border 10, _Range 110 and a value of 0.5, width
                // is 10 + 100 × 0.5 = 60. Values outside 0–1 are clamped, so the length never
                // drops below _Border.
                float width = _Border + (_Range - _Border) * Mathf.Clamp01(_Value);
                _Sprite.SetWidth(width);
                // At zero or below, the sprite is hidden, because clamping alone would still leave
                // a bar of _Border length.
                _Sprite.gameObject.SetActive(_Value > 0f);
            break;
            
            case EProgressBarDirection.VERTICAL :
                float height = _Border + (_Range - _Border) * Mathf.Clamp01(_Value);                
                _Sprite.SetHeight(height);
                _Sprite.gameObject.SetActive(_Value > 0f);
            break;
        }
    }
    
    /// <summary>
    /// Uses the same sizing rule as SetValue, but applied to _IncrementSprite and _IncrementValue.
    /// </summary>
    public void SetIncrementValue (float incrementValue)
    {        
        _IncrementValue = incrementValue;
        switch (_Direction)
        {
            case EProgressBarDirection.HORIZONTAL :
                float width = _Border + (_Range - _Border) * Mathf.Clamp01(_IncrementValue);
                _IncrementSprite.SetWidth(width);
                _IncrementSprite.gameObject.SetActive(_IncrementValue > 0f);
            break;
            
            case EProgressBarDirection.VERTICAL :
                float height = _Border + (_Range - _Border) * Mathf.Clamp01(_IncrementValue);                
                _IncrementSprite.SetHeight(height);
                _IncrementSprite.gameObject.SetActive(_IncrementValue > 0f);
            break;
        }
    }
    
    public void SetValues (float value)
    {
        SetValue(value);
        SetIncrementValue(value);
    }    
}
