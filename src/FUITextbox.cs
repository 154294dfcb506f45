/*
 * Text input widget that opens the on-screen keyboard on click and mirrors its text into a label.
 * A click toggles focus; while focused, Update copies keyboard text into _Value and drops focus
 * when the keyboard reports done, and once unfocused it closes a keyboard that is still active.
 * SetText keeps the raw value but shows it masked, with _DefaultText as placeholder when empty and
 * unfocused, trimmed to the last characters that fit within _ClampSize.
 */
using UnityEngine;

public class FUITextbox : FUIWidget
{
    public TextMesh _Label;
    public FUISlicedSprite _Background;
    public float _ClampSize = 0.0f;
    public string _DefaultText;
    public Color _NormalColor;
    public Color _FocusColor;
    public FUIEventHandler _OnFocus;
    public bool _Password = false;

    /// <summary>
    /// Holds the unmasked, untrimmed text; the label may show asterisks or only a suffix of it.
    /// </summary>
    private string _Value = string.Empty;
    private bool _Focus = false;
    private int _CursorPosition;

    protected TouchScreenKeyboard _Keyboard;

    private void Start()
    {
        if (string.IsNullOrEmpty(_DefaultText))
        {
            _DefaultText = _Label.text;
        }
    }

    public override void OnClick()
    {
        base.OnClick();

        if (_Focus)
        {
            SetFocus(false);
            SetText(_Value);
        }
        else
        {
            SetFocus(true);

            TouchScreenKeyboard.hideInput = true;

            _Keyboard = TouchScreenKeyboard.Open(_Value, TouchScreenKeyboardType.Default, false, false, true, true);
        }
    }

    void Update()
    {
        if (_Focus)
        {
            if (_Keyboard != null)
            {
                if (_Value != _Keyboard.text)
                {
                    _Value = _Keyboard.text;

                    SetText(_Value);
                }

                if (_Keyboard.done)
                {
                    SetFocus(false);
                    SetText(_Value);
                }
            }
        }
        else
        {
            // Focus can be dropped by a click or deselection while the keyboard is open, so it is
            // closed here on a later frame.
            if (_Keyboard != null && _Keyboard.active)
            {
                _Keyboard.active = false;
                _Keyboard = null;
            }
        }
    }

    public override void OnSelect(bool selected)
    {
        if (!selected)
        {
            SetFocus(false);
            SetText(_Value);
        }
    }

    private void SetFocus(bool focus)
    {
        // The colour is set on every call, but the focus event is sent only when focus actually
        // changes.
        _Label.color = focus ? _FocusColor : _NormalColor;

        if (_Focus != focus)
        {
            _Focus = focus;

            FUIRoot.SendMessage(_OnFocus, _Focus);
        }
    }

    public void SetClampSize(float clampSize)
    {
        _ClampSize = clampSize;

        SetText(_Value);
    }

    public void SetText(string text)
    {
        // Calls Start so _DefaultText is taken from the label before the label is overwritten,
        // even when SetText runs before Unity's Start.
        Start();

        _Value = text;

        _CursorPosition = Mathf.Clamp(_CursorPosition, 0, text.Length);

        if (_Password)
        {
            text = new string('*', text.Length);
        }

        _Label.text = _Focus ? text : string.IsNullOrEmpty(text) ? _DefaultText : text;

        // Width is measured from the rendered label bounds; an empty unfocused value shows the
        // placeholder untrimmed because the loop walks the empty text.
        if (_Label.GetComponent<Renderer>().bounds.size.x > _ClampSize)
        {
            string prevText = string.Empty;

            // Grows a suffix one character at a time and keeps the last one that fit: for "hello"
            // with room for three characters it tries "", "o", "lo", "llo", then "ello" overflows
            // and "llo" is shown.
            for (var i = 0; i < text.Length; ++i)
            {
                _Label.text = text.Substring(text.Length - i);

                if (_Label.GetComponent<Renderer>().bounds.size.x > _ClampSize)
                {
                    _Label.text = prevText;
                    break;
                }

                prevText = _Label.text;
            }
        }
    }

    public string GetText()
    {
        return _Value;
    }

    public void SetWidth(float width)
    {
        // Does nothing when the width is unchanged or there is no background.
        if (_Background != null && _Background._Width != width)
        {
            _Background.SetWidth(width);

            // Leaves the label's x offset as a margin on both sides of the text.
            SetClampSize(width - _Label.transform.localPosition.x * 2.0f);

            // Expects the collider on this object to be a BoxCollider2D.
            BoxCollider2D coll = GetComponent<Collider2D>() as BoxCollider2D;

            coll.size = new Vector2(width, _Background._Height);
            // Centring the box at half the width makes it span from the transform's origin
            // rightward, matching the background.
            coll.offset = new Vector2(_Background._Width / 2.0f, 0.0f);
        }
    }
}
