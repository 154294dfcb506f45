/*
 * Base for UI widgets: press, select, click and drag callbacks are empty virtuals that subclasses
 * override, and every widget is selectable by default.
 */
using UnityEngine;

public class FUIWidget : MonoBehaviour
{
	[HideInInspector]public bool _Dragging = false;

	void Start()
	{
	}
	
	void Update()
	{
	}

	public virtual void OnPress(bool pressed)
	{

	}

	public virtual void OnSelect(bool selected)
	{
		
	}

	public virtual void OnClick()
	{
		
	}

	public virtual void OnDragStart()
	{

	}

	public virtual void OnDragEnd()
	{

	}

	public virtual void OnDrag(Vector2 delta)
	{

	}

	public virtual bool IsSelectable()
	{
		return true;
	}
}
