using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one clock, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts on an empty scene, and builds its objects as the editor would.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        FrameDriver.Reset();
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// A 100 x 100 atlas holding one 40 x 20 sprite "s" at (10, 20), with borders of 4.
    /// </summary>
    protected static FUIAtlas Atlas()
    {
        var atlas = Add<FUIAtlas>("atlas");
        atlas._TextureWidth = 100;
        atlas._TextureHeight = 100;
        atlas._Sprites = new List<CSpriteInfo> { new CSpriteInfo { _GUID = "s", _Left = 4, _Right = 4, _Bottom = 4, _Top = 4, _Offset = new Vector2(10, 20), _Dimensions = new Vector2(40, 20) } };
        return atlas;
    }

    protected static T Sprite<T>(string name, float width, float height, EAnchor anchor = EAnchor.BOTTOM_LEFT, Transform parent = null) where T : FUISpriteBase
    {
        var sprite = Add<T>(name, parent);
        sprite._Atlas = Atlas();
        sprite._SpriteGUID = "s";
        sprite._Width = width;
        sprite._Height = height;
        sprite._Anchor = anchor;
        return sprite;
    }

    protected static Mesh MeshOf(Component component) => component.GetComponent<MeshFilter>().mesh;
}
