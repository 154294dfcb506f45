/*
 * Stacks child layouts vertically, growing downward from this object's origin. It records the
 * stack's bounding size in _Dimensions and then calls the base Layout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FUILayoutList : FUILayout {
    public List<FUILayout> _Items;
    public float _Padding;

    /// <summary>
    /// Takes direct children only and orders them by GameObject name, so the stack follows names,
    /// not hierarchy order.
    /// </summary>
    [ContextMenu("Get Items")]
    public void GetItems() {
        this._Items.Clear();
        for (int i = 0; i < this.transform.childCount; i++) {
            Transform childTransform = this.transform.GetChild(i);
            FUILayout layout = childTransform.GetComponent<FUILayout>();
            if (layout != null) {
                this._Items.Add(layout);
            }
        }
        this._Items.Sort((x, y) => x.name.CompareTo(y.name));
    }

    [ContextMenu("Layout")]
    public override void Layout() {
        int itemcount = 0;
        float width = 0;
        float height = 0;

        for(int i = 0; i < this._Items.Count; i++) {
            FUILayout item = this._Items[i];
            if (!item.gameObject.activeSelf) {
                continue;
            }

            // Children are laid out first so their _Dimensions are current; heights 10 and 20 with
            // padding 5 place items at y 0 and -15 for a total of 35.
            item.Layout();
            width = Mathf.Max(width, item._Dimensions.width);
            // Padding goes between active items, before each but the first.
            height += (itemcount > 0 ? this._Padding : 0.0f);
            item.transform.localPosition = new Vector3(0, -height, 0);
            height += item._Dimensions.height;

            itemcount++;
        }

        this._Dimensions = new Rect(0f, -height, width, height);
        base.Layout();
    }
}
