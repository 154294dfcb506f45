using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// As CAnimatedImpulse, but its runs may overlap: the value is the sum of those running, each
/// scaled by the strength it was given.
/// </summary>
[Serializable]
public class CAnimatedMultiImpulse
{
	public AnimationCurve _Curve;
	public float _Duration;

	// Each run's start time (x) and strength (y).
	List<Vector2> _Impulses;

	public void Init()
	{
		_Impulses = new List<Vector2>();
	}

	public void Impulse(float strength)
	{
		_Impulses.Add(new Vector2(Time.time, strength));
	}

	public float GetValue()
	{
		_Impulses.RemoveAll(impulse => Time.time - impulse.x > _Duration);

		float value = 0f;

		foreach (Vector2 impulse in _Impulses)
		{
			value += _Curve.Evaluate((Time.time - impulse.x) / _Duration) * impulse.y;
		}

		return value;
	}
}
