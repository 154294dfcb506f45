using UnityEngine;

/// <summary>
/// Base of the layouts: Layout places the children and leaves the space they take in _Dimensions.
/// </summary>
public class FUILayout : MonoBehaviour
{
	public Rect _Dimensions;

	public virtual void Layout()
	{
	}
}
