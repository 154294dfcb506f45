using UnityEngine;

/// <summary>
/// A button whose state also colours each of its elements.
/// </summary>
public class FUIComplexButton : FUIButton
{
	public FUIButtonElement[] _Elements = new FUIButtonElement[0];

	public override void UpdateState ()
	{
		base.UpdateState();

		foreach (FUIButtonElement element in _Elements)
		{
			element.SetState(this, IsEnabled(), IsPressed());
		}
	}
}
