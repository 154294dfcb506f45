using UnityEngine;

/// <summary>
/// Base for widgets that take every touch over them, each frame, rather than a tap.
/// </summary>
public class FUIMultitouchWidget : MonoBehaviour
{
	public virtual void OnTouch()
	{
	}
}
