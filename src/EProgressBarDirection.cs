/// <summary>
/// The axis a progress bar fills along: horizontal or vertical.
/// </summary>
public enum EProgressBarDirection
{
	HORIZONTAL,
	VERTICAL
}
