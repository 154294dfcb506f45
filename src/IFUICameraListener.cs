using UnityEngine;

/// <summary>
/// Told when the camera's view changes size.
/// </summary>
public interface IFUICameraListener
{
	void OnResize(Camera camera);
}
