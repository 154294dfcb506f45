using UnityEngine;
using System;

/// <summary>
/// A two-bone chain (_Root, its child _Joint and the _End below it) bent in the XY plane so that
/// its end reaches _Target, or points at it when it is out of reach.
/// </summary>
[Serializable]
public class CSimplestIK
{
	public Transform _Root;
	public Transform _Joint;
	public Transform _End;
	public Transform _Target;

	float _UpperLength;
	float _LowerLength;
	// 1 when the joint lies counter-clockwise of the line from root to end in the rest pose, else -1.
	float _Side;
	Vector3 _UpperRest;
	Vector3 _LowerRest;
	Quaternion _RootRest;
	Quaternion _JointRest;

	/// <summary>
	/// Takes the bones' lengths, directions and rotations, and the side the chain bends to, from
	/// the rest pose.
	/// </summary>
	public void Init()
	{
		_UpperRest = _Joint.position - _Root.position;
		_LowerRest = _End.position - _Joint.position;
		_UpperLength = _UpperRest.magnitude;
		_LowerLength = _LowerRest.magnitude;
		Vector3 reach = _End.position - _Root.position;
		_Side = Mathf.Sign(reach.x * _UpperRest.y - reach.y * _UpperRest.x);
		_RootRest = _Root.rotation;
		_JointRest = _Joint.rotation;
	}

	public void FixedUpdate()
	{
		Vector3 toTarget = _Target.position - _Root.position;
		float distance = Mathf.Clamp(toTarget.magnitude, Mathf.Abs(_UpperLength - _LowerLength), _UpperLength + _LowerLength);
		// The law of cosines gives the upper bone's angle off the line to the target.
		float cos = (_UpperLength * _UpperLength + distance * distance - _LowerLength * _LowerLength) / (2f * _UpperLength * distance);
		float angle = Mathf.Atan2(toTarget.y, toTarget.x) + _Side * Mathf.Acos(Mathf.Clamp(cos, -1f, 1f));

		Vector3 joint = _Root.position + new Vector3(Mathf.Cos(angle), Mathf.Sin(angle)) * _UpperLength;
		Vector3 end = _Root.position + toTarget.normalized * distance;

		_Root.rotation = Quaternion.FromToRotation(_UpperRest, joint - _Root.position) * _RootRest;
		_Joint.rotation = Quaternion.FromToRotation(_LowerRest, end - _Joint.position) * _JointRest;
	}
}
