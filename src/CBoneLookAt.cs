using UnityEngine;
using System;

/// <summary>
/// Turns _Bone as _Target moves around it, so that the bone keeps the angle to its target that it
/// had at Init.
/// </summary>
[Serializable]
public class CBoneLookAt
{
	public Transform _Bone;
	public Transform _Target;

	Vector3 _RestDirection;
	Quaternion _RestRotation;

	public void Init()
	{
		_RestDirection = _Target.position - _Bone.position;
		_RestRotation = _Bone.rotation;
	}

	public void FixedUpdate()
	{
		_Bone.rotation = Quaternion.FromToRotation(_RestDirection, _Target.position - _Bone.position) * _RestRotation;
	}
}
