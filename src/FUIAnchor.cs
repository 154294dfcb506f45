/*
 * Keeps the object pinned to a viewport-relative point of the camera whenever the camera resizes,
 * leaving its z untouched.
 */
using UnityEngine;

public class FUIAnchor : MonoBehaviour, IFUICameraListener {
	
	public Vector2 _Position;
    public Transform _Offset;
	
	#region IFUICameraListener implementation
	
	public void OnResize (Camera camera)
	{		
        if (_Offset != null)
        {
		    // The offset's local position is added after the viewport conversion, so it shifts the
		    // anchor in world units rather than viewport units.
		    transform.position = (_Offset.localPosition.WithZ(0.0f) + camera.ViewportToWorldPoint(new Vector3(_Position.x, _Position.y, 0.0f))).WithZ(transform.position.z);
        }
        else
        {
            transform.position = camera.ViewportToWorldPoint(new Vector3(_Position.x, _Position.y, 0.0f)).WithZ(transform.position.z);        
        }
	}
    
    #endregion
}
