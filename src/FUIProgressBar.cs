/*
 * Sizes a sprite along the axis chosen by _Direction from a fractional value.
 */
using UnityEngine;

public class FUIProgressBar : MonoBehaviour {
    public FUISpriteBase _Sprite;
    public EProgressBarDirection _Direction;
    public float _Range;
    public float _Border;
    public float _Value;

    [ContextMenu("Set Value")]
    public void SetValue() {
        this.SetValue(this._Value);
    }

    public void SetValue(float value) {
        this._Value = value;
        switch (this._Direction) {
        case EProgressBarDirection.HORIZONTAL:
            // Size runs from _Border at 0 to _Range at 1; border 4, range 100 and value 0.5 give
            // 52. At zero or below, the sprite is hidden rather than shown at border size.
            float width = this._Border + (this._Range - this._Border) * Mathf.Clamp01(this._Value);
            this._Sprite.SetWidth(width);
            this._Sprite.gameObject.SetActive(this._Value > 0f);
            break;

        case EProgressBarDirection.VERTICAL:
            float height = this._Border + (this._Range - this._Border) * Mathf.Clamp01(this._Value);
            this._Sprite.SetHeight(height);
            this._Sprite.gameObject.SetActive(this._Value > 0f);
            break;
        }
    }
}
