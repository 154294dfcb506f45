using UnityEngine;

public class FUIRoot : MonoBehaviour
{
	public static void SendMessage(FUIEventHandler handler)
	{
		SendMessage(handler, null);
	}

	/// <summary>
	/// Calls handler._Method on handler._Target, with the value where there is one; an empty handler
	/// or target sends nothing.
	/// </summary>
	public static void SendMessage(FUIEventHandler handler, object value)
	{
		if (handler == null || handler._Target == null || string.IsNullOrEmpty(handler._Method))
		{
			return;
		}

		handler._Target.SendMessage(handler._Method, value);
	}
}
