using UnityEngine;
using System;

/// <summary>
/// A value that runs along _Curve for _Duration seconds after each Impulse, and is 0 before the
/// first and after it ends.
/// </summary>
[Serializable]
public class CAnimatedImpulse
{
	public AnimationCurve _Curve;
	public float _Duration;

	float _StartTime;

	public void Init()
	{
		_StartTime = float.NegativeInfinity;
	}

	public void Impulse()
	{
		_StartTime = Time.time;
	}

	public float GetValue()
	{
		float time = Time.time - _StartTime;
		return time > _Duration ? 0f : _Curve.Evaluate(time / _Duration);
	}
}
