/*
 * Drives widgets through the root's input handling by setting the mouse or touches and running
 * frames, then checks colours, state and the messages sent. The camera shows world x and y from 0
 * to 100 on the 100 × 100 screen, so a pointer position equals a world position. Each widget has a
 * 10 × 10 box, so it is hit within 5 of its centre. A probe object receives the widgets' handlers
 * by method name and can record one value each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The widgets driven through FUIRoot by the stand-in's input, on a 100 x 100 screen whose pixels
/// are world units.
/// </summary>
public class WidgetInputTests : SceneTest
{
    /// <summary>
    /// Takes the widgets' messages, and reads a value in its Update, after the root's.
    /// </summary>
    public class Probe : MonoBehaviour
    {
        /// <summary>
        /// Everything the widgets sent, plus one value from _Read per frame, in arrival order.
        /// </summary>
        public List<object> _Seen = new List<object>();
        public System.Func<object> _Read;

        void Update()
        {
            // _Read is left null in tests that only collect messages, so nothing is added per
            // frame there.
            if (_Read != null) _Seen.Add(_Read());
        }

        /// <summary>
        /// These names match the method strings the tests pass to To.
        /// </summary>
        void Clicked() => _Seen.Add("click");

        void Changed(bool value) => _Seen.Add(value);
    }

    readonly FUIRoot _Root;
    readonly Probe _Probe;

    public WidgetInputTests()
    {
        // An orthographic size of 50 makes the view 100 tall, and centring it at (50, 50) makes it
        // span 0 to 100, matching the screen.
        Screen.width = Screen.height = 100;
        _Root = Add<FUIRoot>("root");
        _Root._Camera = Add<Camera>("camera", _Root.transform);
        _Root._Camera.orthographicSize = 50;
        _Root._Camera.transform.position = new Vector3(50, 50, -10);
        _Probe = Add<Probe>("probe");
    }

    /// <summary>
    /// Builds a handler that calls the named method on the probe.
    /// </summary>
    FUIEventHandler To(string method) => new FUIEventHandler { _Target = _Probe.gameObject, _Method = method };

    static T Widget<T>(string name, float x, float y) where T : Component
    {
        var widget = Add<T>(name);
        widget.transform.position = new Vector3(x, y);
        widget.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(10, 10);
        return widget;
    }

    /// <summary>
    /// Runs one frame with the pointer at the given position, held or not.
    /// </summary>
    static void Pointer(float x, float y, bool held)
    {
        Input.mousePosition = new Vector3(x, y);
        Input.mouseButtonHeld = held;
        FrameDriver.Run();
    }

    /// <summary>
    /// A press on one frame and a release on the next, at the same place.
    /// </summary>
    static void Tap(float x, float y)
    {
        Pointer(x, y, true);
        Pointer(x, y, false);
    }

    [Fact]
    public void ButtonTapColoursItPressedThenNormalAndSendsItsClick_DisabledTakesNoTap()
    {
        var button = Widget<FUIButton>("button", 20, 20);
        button._Sprite = Add<FUIPlane>("sprite", button.transform);
        button._DisabledColor = Color.yellow;
        button._OnClick = To("Clicked");

        Pointer(20, 20, true);
        // With no press colour set, pressing shows gray and releasing shows white, and the click
        // comes on release.
        Assert.Equal(Color.gray, button._Sprite._Color);
        Pointer(20, 20, false);
        Assert.Equal(Color.white, button._Sprite._Color);
        Assert.Contains("click", _Probe._Seen);

        _Probe._Seen.Clear();
        button.SetEnabled(false);
        // A disabled button takes on its disabled colour and ignores the tap.
        Tap(20, 20);
        Assert.DoesNotContain("click", _Probe._Seen);
        Assert.Equal(Color.yellow, button._Sprite._Color);

        // Get Color copies the sprite's current colour, here the disabled yellow, into the normal
        // colour.
        Editor.RunContextMenu(button, "Get Color");
        Assert.Equal(Color.yellow, button._NormalColor);
    }

    [Fact]
    public void PressThatDragsOrIsReleasedOffTheWidgetDoesNotClick()
    {
        var button = Widget<FUIButton>("button", 20, 20);
        button._OnClick = To("Clicked");

        Pointer(20, 20, true);
        // Moving 20 units while held counts as a drag, and releasing it sends no click.
        Pointer(40, 20, true);
        Assert.True(button._Dragging);
        Pointer(40, 20, false);
        Assert.False(button._Dragging);

        Pointer(20, 20, true);
        // A 6-unit move is not a drag, but (26, 20) lies outside the box, which ends at 25, so the
        // release still sends no click.
        Pointer(26, 20, true);
        Assert.False(button._Dragging);
        Pointer(26, 20, false);

        Assert.DoesNotContain("click", _Probe._Seen);
    }

    [Fact]
    public void ComplexButtonColoursEveryElementWithItsOwnColoursWhereOverridden()
    {
        var button = Widget<FUIComplexButton>("button", 20, 20);
        var own = new FUIButtonElement { _Label = Add<TextMesh>("own", button.transform), _OverrideColors = true, _PressColor = Color.yellow };
        var shared = new FUIButtonElement { _Label = Add<TextMesh>("shared", button.transform) };
        button._Elements = new[] { own, shared };

        Pointer(20, 20, true);
        // An element with overridden colours uses its own press colour, while the other takes the
        // button's gray; both return to white on release.
        Assert.Equal(Color.yellow, own._Label.color);
        Assert.Equal(Color.gray, shared._Label.color);
        Pointer(20, 20, false);
        Assert.Equal(Color.white, own._Label.color);
        Assert.Equal(Color.white, shared._Label.color);
    }

    [Fact]
    public void CheckboxTapTogglesItsSpritesAndLabelAndSendsTheChange_DisableUncheckKeepsItChecked()
    {
        var checkbox = Widget<FUICheckbox>("checkbox", 20, 20);
        checkbox._Sprite = Add<FUIPlane>("unchecked", checkbox.transform);
        checkbox._CheckSprite = Add<FUIPlane>("checked", checkbox.transform);
        checkbox._CheckSprite._Color = Color.yellow;
        checkbox._Label = Add<TextMesh>("label", checkbox.transform);
        checkbox._OnCheckedChanged = To("Changed");

        Tap(20, 20);
        Assert.True(checkbox._Checked);
        Assert.False(checkbox._Sprite.gameObject.activeSelf);
        Assert.True(checkbox._CheckSprite.gameObject.activeSelf);
        // The label takes the checked sprite's colour, yellow, and turns white again when
        // unchecked.
        Assert.Equal(Color.yellow, checkbox._Label.color);

        Tap(20, 20);
        Assert.False(checkbox._CheckSprite.gameObject.activeSelf);
        Assert.Equal(Color.white, checkbox._Label.color);

        checkbox._DisableUncheck = true;
        // With unchecking disabled, the first tap checks and the second changes nothing and sends
        // no message, so the probe sees true, false, true.
        Tap(20, 20);
        Tap(20, 20);
        Assert.True(checkbox._Checked);
        Assert.Equal(new object[] { true, false, true }, _Probe._Seen.FindAll(seen => seen is bool));
    }

    [Fact]
    public void TextboxTapFocusesAndOpensTheKeyboardShowsTheTypedTailAndUnfocusesOnATapElsewhere()
    {
        var textbox = Widget<FUITextbox>("textbox", 20, 20);
        textbox._Label = Add<TextMesh>("label", textbox.transform);
        textbox._Label.text = "name";
        textbox._ClampSize = 5;
        textbox._FocusColor = Color.yellow;
        textbox._NormalColor = Color.white;
        textbox._OnFocus = To("Changed");
        var unselectable = Widget<FUIButton>("button", 60, 20);
        unselectable._Unselectable = true;

        Tap(20, 20);
        TouchScreenKeyboard keyboard = TouchScreenKeyboard.lastOpened;
        Assert.True(keyboard.active);
        Assert.Equal(Color.yellow, textbox._Label.color);

        keyboard.text = "abcdefg";
        FrameDriver.Run();
        // With a clamp size of 5, only the last five typed characters are shown.
        Assert.Equal("cdefg", textbox._Label.text);

        Tap(60, 20);
        // Tapping an unselectable widget keeps the textbox focused.
        Assert.Equal(Color.yellow, textbox._Label.color);

        // Tapping empty space unfocuses the textbox, closes the keyboard and sends false after the
        // earlier true.
        Tap(80, 80);
        Assert.Equal(Color.white, textbox._Label.color);
        Assert.False(keyboard.active);
        Assert.Equal(new object[] { true, false }, _Probe._Seen.FindAll(seen => seen is bool));

        textbox._Password = true;
        textbox.SetText("abc");
        // A password shows one star per character, and empty text brings back the label's starting
        // text, "name".
        Assert.Equal("***", textbox._Label.text);
        textbox.SetText("");
        Assert.Equal("name", textbox._Label.text);
    }

    [Fact]
    public void MultitouchButtonIsPressedAndColouredWhileTouchedAndClickedOnTheFirstFrame()
    {
        var button = Widget<FUIMultitouchButton>("multitouch", 20, 20);
        button._Sprite = Add<FUIPlane>("sprite", button.transform);
        _Probe._Read = () => button.WasClicked();

        Input.touches = new[] { new Touch { position = new Vector2(20, 20) } };
        // The probe reads WasClicked once per frame: true on the first frame with the touch, false
        // on the second, and still false after the touch lifts.
        FrameDriver.Run(2);
        Assert.Equal(Color.gray, button._Sprite._Color);

        Input.touches = new Touch[0];
        FrameDriver.Run();
        Assert.Equal(Color.white, button._Sprite._Color);
        Assert.Equal(new object[] { true, false, false }, _Probe._Seen);
    }

    [Fact]
    public void AnchorMovesToItsViewportPointAtStartAndWhenTheScreenChangesSize()
    {
        var anchor = Add<FUIAnchor>("anchor", _Root.transform);
        anchor._Position = new Vector2(1, 1);
        anchor.transform.position = new Vector3(0, 0, 3);

        FrameDriver.Run();
        // Viewport point (1, 1) is the top-right of the view, world (100, 100), and z stays 3.
        Assert.Equal(new Vector3(100, 100, 3), anchor.transform.position);

        Screen.width = 200;
        FrameDriver.Run();
        // At 200 × 100 the view stays 100 tall and becomes 200 wide around x = 50, so its right
        // edge is at 150.
        Assert.Equal(new Vector3(150, 100, 3), anchor.transform.position);
    }
}
