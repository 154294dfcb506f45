/*
 * Checks how a bar turns a 0 to 1 value into the length of its fill sprite, horizontally by
 * default and vertically when asked, and that a zero value hides the fill.
 */
using UnityEngine;
using Xunit;

public class ProgressBarTests : SceneTest
{
    [Fact]
    public void BarsSizeTheirFillsAlongTheirDirectionAndHideThemAtZero()
    {
        var bar = Add<FUIProgressBar>("bar");
        bar._Sprite = Sprite<FUIPlane>("fill", 0, 8);
        bar._Border = 10;
        bar._Range = 110;
        bar._Value = 0.5f;
        FrameDriver.Run();
        Editor.RunContextMenu(bar, "Set Value");
        // The fill length is border + (range − border) × value, so 10 + 100 × 0.5 = 60, and the
        // mesh's top-right vertex follows it.
        Assert.Equal(60, bar._Sprite._Width);
        Assert.Equal(60, MeshOf(bar._Sprite).vertices[3].x);

        bar.SetValue(0);
        Assert.False(bar._Sprite.gameObject.activeSelf);

        var increment = Add<FUIIncrementProgressBar>("increment");
        increment._Direction = EProgressBarDirection.VERTICAL;
        increment._Sprite = Sprite<FUIPlane>("value", 8, 0);
        increment._IncrementSprite = Sprite<FUIPlane>("preview", 8, 0);
        increment._Border = 4;
        increment._Range = 104;
        increment.SetValue(0.25f);
        increment.SetIncrementValue(2);
        // Vertically the fill is 4 + 100 × 0.25 = 29. With an increment of 2, the preview stops at
        // the full range of 104.
        Assert.Equal(29, increment._Sprite._Height);
        Assert.Equal(104, increment._IncrementSprite._Height);
        Assert.True(increment._IncrementSprite.gameObject.activeSelf);
    }
}
