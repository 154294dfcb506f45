/*
 * Runs the list and grid layouts through their context menus. It then checks where the active
 * children land and the size each layout reports.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LayoutTests : SceneTest
{
    [Fact]
    public void ListStacksItsActiveItemsDownwardByName()
    {
        var list = Add<FUILayoutList>("list");
        list._Items = new List<FUILayout>();
        foreach (var (name, width, height) in new[] { ("c", 5f, 30f), ("a", 20f, 10f), ("b", 50f, 20f) })
        {
            Add<FUILayout>(name, list.transform)._Dimensions = new Rect(0, -height, width, height);
        }
        // Child 2 is "b": it is still gathered and sorted by name, but it is skipped when laying
        // out.
        list.transform.GetChild(2).gameObject.SetActive(false);

        Editor.RunContextMenu(list, "Get Items");
        Editor.RunContextMenu(list, "Layout");

        Assert.Equal(new[] { "a", "b", "c" }, list._Items.Select(item => item.name));
        Assert.Equal(new Vector3(0, 0), list._Items[0].transform.localPosition);
        // "c" sits under "a", whose height is 10.
        Assert.Equal(new Vector3(0, -10), list._Items[2].transform.localPosition);
        // Width 20 is the widest active item ("b" is 50 but hidden), and height 40 is 10 + 30.
        Assert.Equal(new Rect(0, -40, 20, 40), list._Dimensions);
    }

    [Fact]
    public void GridNamesItsItemsAndPlacesTheActiveOnesInRows()
    {
        var grid = Add<FUIEditorGrid>("grid");
        grid._CellWidth = 10;
        grid._CellHeight = 20;
        grid._Columns = 3;
        for (int i = 0; i < 8; i++)
        {
            Add<FUILayout>("item", grid.transform);
        }
        // Hiding child 1 leaves seven active children to fill three columns of 10 × 20 cells.
        Transform hidden = grid.transform.GetChild(1);
        hidden.gameObject.SetActive(false);

        Editor.RunContextMenu(grid, "Name Items");
        Editor.RunContextMenu(grid, "Layout");

        // Names carry the child index in two digits.
        Assert.Equal("item 07", grid.transform.GetChild(7).name);
        // The hidden child takes no cell, so child 2 moves up into the second cell.
        Assert.Equal(new Vector3(10, 0), grid.transform.GetChild(2).localPosition);
        Assert.Equal(new Vector3(20, 0), grid.transform.GetChild(3).localPosition);
        Assert.Equal(new Vector3(0, -20), grid.transform.GetChild(4).localPosition);
        Assert.Equal(new Vector3(0, -40), grid.transform.GetChild(7).localPosition);
        // Seven items fill three rows: 3 × 10 wide and 3 × 20 tall, below the origin.
        Assert.Equal(new Rect(0, -60, 30, 60), grid._Dimensions);
    }
}
