using UnityEngine;

/// <summary>
/// The UI's root: it hands the pointer, the touches and the screen's size to the widgets, through
/// its camera.
/// </summary>
public class FUIRoot : MonoBehaviour
{
	public Camera _Camera;
	// How far, in pixels, a press must move before it is a drag rather than a tap.
	public float _DragThreshold = 10.0f;

	FUIWidget _Pressed;
	FUIWidget _Selected;
	Vector3 _PressPosition;
	Vector3 _LastPosition;
	int _ScreenWidth;
	int _ScreenHeight;

	void Start()
	{
		Resize();
	}

	void Update()
	{
		if (Screen.width != _ScreenWidth || Screen.height != _ScreenHeight)
		{
			Resize();
		}

		// The first touch comes as the pointer too, so one path serves the mouse and a finger.
		UpdatePointer(Input.mousePosition);

		for (int i = 0; i < Input.touchCount; ++i)
		{
			FUIMultitouchWidget widget = GetWidgetAt<FUIMultitouchWidget>(Input.GetTouch(i).position);

			if (widget != null)
			{
				widget.OnTouch();
			}
		}
	}

	void Resize()
	{
		_ScreenWidth = Screen.width;
		_ScreenHeight = Screen.height;

		foreach (IFUICameraListener listener in GetComponentsInChildren<IFUICameraListener>())
		{
			listener.OnResize(_Camera);
		}
	}

	/// <summary>
	/// A press selects the widget under it (a press on nothing clears the selection) and presses
	/// it; the release over the same widget clicks it, unless the press became a drag.
	/// </summary>
	void UpdatePointer(Vector3 position)
	{
		if (Input.GetMouseButtonDown(0))
		{
			_Pressed = GetWidgetAt<FUIWidget>(position);
			_PressPosition = _LastPosition = position;

			if (_Pressed == null)
			{
				Select(null);
			}
			else
			{
				if (_Pressed.IsSelectable())
				{
					Select(_Pressed);
				}

				_Pressed.OnPress(true);
			}
		}
		else if (_Pressed != null && Input.GetMouseButton(0))
		{
			if (!_Pressed._Dragging && (position - _PressPosition).magnitude > _DragThreshold)
			{
				_Pressed._Dragging = true;
				_Pressed.OnDragStart();
			}

			Vector3 delta = position - _LastPosition;

			if (_Pressed._Dragging && delta.magnitude > 0.0f)
			{
				_Pressed.OnDrag(delta);
			}

			_LastPosition = position;
		}

		if (_Pressed != null && Input.GetMouseButtonUp(0))
		{
			FUIWidget pressed = _Pressed;
			_Pressed = null;

			pressed.OnPress(false);

			if (pressed._Dragging)
			{
				pressed._Dragging = false;
				pressed.OnDragEnd();
			}
			else if (GetWidgetAt<FUIWidget>(position) == pressed)
			{
				pressed.OnClick();
			}
		}
	}

	void Select(FUIWidget widget)
	{
		if (_Selected == widget)
		{
			return;
		}

		if (_Selected != null)
		{
			_Selected.OnSelect(false);
		}

		_Selected = widget;

		if (_Selected != null)
		{
			_Selected.OnSelect(true);
		}
	}

	T GetWidgetAt<T>(Vector3 screenPosition) where T : MonoBehaviour
	{
		Collider2D collider = Physics2D.OverlapPoint(_Camera.ScreenToWorldPoint(screenPosition));

		return collider != null ? collider.GetComponent<T>() : null;
	}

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
