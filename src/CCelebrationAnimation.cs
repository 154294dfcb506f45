using UnityEngine;

/// <summary>
/// Holds what its thrown items read: the gravity, the x range they land in and the curve of their
/// throw; an item hands itself back to Kill at impact.
/// </summary>
public class CCelebrationAnimation : MonoBehaviour
{
	public float _Gravity;
	public Vector2 _PositionVariation;
	public AnimationCurve _ThrowAnimation;

	public void Kill(CCelebrationAnimationItem item)
	{
		Destroy(item.gameObject);
	}
}
