using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// A pose of the lifter: the angles about z, in degrees, that its bones turn to.
/// </summary>
[Serializable]
public class CGuyPose
{
	public Transform[] _Bones;
	public float[] _Angles;
	public float _Duration;

	/// <summary>
	/// Turns each bone from where it stands to its angle over _Duration, a step a frame.
	/// </summary>
	public IEnumerator DoAnimation()
	{
		Quaternion[] from = Array.ConvertAll(_Bones, bone => bone.localRotation);

		for (float time = 0f; time < _Duration;)
		{
			time += Time.deltaTime;

			for (int i = 0; i < _Bones.Length; ++i)
			{
				_Bones[i].localRotation = Quaternion.Lerp(from[i], Quaternion.Euler(0f, 0f, _Angles[i]), time / _Duration);
			}

			yield return null;
		}
	}
}
