/*
 * Checks how a label fits its text to a width, which needs an object named "_LabelMeasurement" in
 * the scene, and what the label does when that object is absent.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LabelTests : SceneTest
{
    /// <summary>
    /// Only sets fields; the label lays out its text when a frame runs or a context menu is called.
    /// </summary>
    static FUILabel Label(FUILabel.EMode mode, float width, string text)
    {
        var label = Add<FUILabel>("label");
        label._TextMesh = label.gameObject.AddComponent<TextMesh>();
        label._Mode = mode;
        label._Width = width;
        label._Text = text;
        return label;
    }

    [Fact]
    public void LabelClampsWithTheEllipsisOrWrapsToItsWidthAndDrawsItsBox()
    {
        Add<FUILabelMeasurement>("_LabelMeasurement");
        var label = Label(FUILabel.EMode.CLAMP, 10, "Hello wonderful world");
        FrameDriver.Run();
        // The clamped text, ellipsis included, is ten characters long for a width of 10.
        Assert.Equal("Hello w...", label._TextMesh.text);

        label._Mode = FUILabel.EMode.WRAP;
        Editor.RunContextMenu(label, "Break Text");
        // No two of the words fit on one line within a width of 10, so each word gets its own
        // line.
        Assert.Equal("Hello\nwonderful\nworld", label._TextMesh.text);
        Assert.Equal(3, label.GetLineCount());

        label._TextMesh.anchor = TextAnchor.UpperLeft;
        label.transform.position = new Vector3(1, 1);
        Editor.DrawGizmosSelected(label.gameObject);
        // Anchored at its upper-left, the 10 × 10 box at (1, 1) is centred at (1 + 5, 1 − 5).
        Assert.Equal(new Bounds(new Vector3(6, -4), new Vector3(10, 10)), Gizmos.lastWireCube);
    }

    [Fact]
    public void LabelWithoutTheMeasurementObjectLogsAnErrorAndShowsNothing()
    {
        var label = Label(FUILabel.EMode.NONE, 0, "text");
        var error = new StringWriter();
        TextWriter standardError = Console.Error;
        // The error is caught by swapping the console's error writer, which is restored in finally
        // so a failing frame cannot leave it redirected for later tests.
        Console.SetError(error);
        try
        {
            FrameDriver.Run();
        }
        finally
        {
            Console.SetError(standardError);
        }

        Assert.Contains("_LabelMeasurement", error.ToString());
        Assert.Equal("", label._TextMesh.text);
    }
}
