/*
 * Runs the example end to end: CExampleScene.Build wires every object, FrameDriver.Run advances
 * frames, and CExampleScene.Pointer writes the pointer before running one frame, so the press and
 * the release each get a frame of their own. Between runs it reads fields straight off the scene
 * and prints them.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, runs it, taps its settings button through the input, and prints
/// what the scene does.
/// </summary>
public static class CExample
{
	public static void Main()
	{
		CExampleScene scene = CExampleScene.Build();
		CGuy guy = scene._GameLogic._Guy;
		FUISpriteBase button = scene._SettingsButton._Sprite;

		FrameDriver.Run();
		Console.WriteLine("Started: the lifter's body at " + Format(guy._Body.position) + ", the barbell at " + Format(guy._Barbell.transform.position)
			+ ", his shadow at x " + scene._Shadow.transform.position.x + "; the settings text waits at y " + scene._GameLogic._Settings._Text.transform.position.y + ".");

		CExampleScene.Pointer(CExampleScene._SettingsButtonOnScreen, true);
		Console.WriteLine("Pressed the settings button at " + Format(CExampleScene._SettingsButtonOnScreen) + " on the screen: it shows " + Format(button._Color) + ".");
		// Both calls use one position, so the press never moves past FUIRoot's drag threshold, and
		// a release over the widget it pressed counts as a click.
		CExampleScene.Pointer(CExampleScene._SettingsButtonOnScreen, false);
		Console.WriteLine("Released: it shows " + Format(button._Color) + ", and its OnSettings has gone through CGameLogic to the current state.");

		FrameDriver.Run(50);
		Console.WriteLine("50 frames on: the lifter " + (guy._Lean == 0f ? "stands upright" : "leans " + guy._Lean) + ", his body at " + Format(guy._Body.position) + "; the scale is "
			+ (scene._Scale.IsOver() ? "over" : "level") + ".");
	}

	static string Format(Vector3 vector)
	{
		return "(" + vector.x + ", " + vector.y + ")";
	}

	static string Format(Color color)
	{
		return "colour (" + color.r + ", " + color.g + ", " + color.b + ")";
	}
}
