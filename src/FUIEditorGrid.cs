/*
 * Places its children on a grid in name order, skipping inactive ones. It then stores the occupied
 * area in _Dimensions before running the base layout. NameItems renames the children to the first
 * child's name plus a two-digit index, so that the name sort follows child order.
 */
using System.Collections.Generic;
using UnityEngine;

#region class FUIEditorGrid
public class FUIEditorGrid : FUILayout
{

	#region Fields
	public float _CellWidth;
	public float _CellHeight;
	public int _Columns = 0;
	#endregion

	#region Methods
	[ContextMenu("Name Items")]
	public void NameItems()
	{
		string baseName = null;
		
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			
			if (baseName == null)
			{
				baseName = child.name;
			}
			
			child.name = string.Format("{0} {1:00}", baseName, i);
		}
	}

	[ContextMenu("Layout")]
	public override void Layout()
	{				
		List<Transform> children = new List<Transform>();
		
		for (int i = 0; i < transform.childCount; i++)
		{
			children.Add(transform.GetChild(i));
		}
		
		children.Sort( (Transform x, Transform y) =>
		{						
			return x.name.CompareTo(y.name);
		});
		
		int k = 0;
		for (int i = 0; i < children.Count; i++)
		{
			Transform t = children[i];
			
			// Inactive children keep their position and take no cell index k.
			if (!t.gameObject.activeSelf) continue;
			
			if (_Columns > 0)
			{
				int row		= k / _Columns;
				int column	= k % _Columns;
				
				t.localPosition = new Vector3(_CellWidth * column, -_CellHeight * row, 0);
			}
			else
			{
				t.localPosition = new Vector3(_CellWidth * k, 0, 0);
			}
			
			k ++;			
		}
				
		// With _Columns 3 and 7 active children, the grid has 7/3 = 2 full rows plus 1 for the
		// remainder, so height is 3 cells and width is 3 cells. With no active children it is 0 by
		// 0. With _Columns 0, everything sits in one row one cell high.
		float height = _CellHeight * (_Columns > 0 ? k / _Columns + (k > 0 && k % _Columns != 0 ? 1 : 0) : 1.0f);
		_Dimensions = new Rect(0f, -height, _CellWidth * ((_Columns > 0 && k >= _Columns) ? _Columns : k), height);
		
		base.Layout();
	}
	#endregion
}
#endregion
