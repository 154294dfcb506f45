using UnityEngine;

/// <summary>
/// A string of the settings panel: Drop lowers it and Pull raises it, along _DropAnimation over
/// their periods.
/// </summary>
public class CStringAnimation : MonoBehaviour
{
	public float _PeriodDrop;
	public float _PeriodPull;
	public AnimationCurve _DropAnimation;
	// x is the pulled-up height, y the dropped one.
	public Vector2 _Heights;
	bool _IsDropped;
	float _Phase;

	public void Init()
	{
		_IsDropped = false;
		_Phase = 0f;
		transform.position = transform.position.WithY(_Heights.x);
	}

	void FixedUpdate()
	{
		// Read before the phase advances, so the frame that ends the move still places the string.
		bool moving = _IsDropped ? _Phase < 1f : _Phase > 0f;
		_Phase = CUtils.UpdateProgress(_Phase, _IsDropped ? _PeriodDrop : -_PeriodPull);

		if (moving)
		{
			transform.position = transform.position.WithY(Mathf.Lerp(_Heights.x, _Heights.y, _DropAnimation.Evaluate(_Phase)));
		}
	}

	public void Drop()
	{
		_IsDropped = true;
	}

	public void Pull()
	{
		_IsDropped = false;
	}
}
