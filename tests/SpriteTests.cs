/*
 * Builds sprites from a one-sprite atlas and runs a frame so they create their meshes. It then
 * checks vertices, texture coordinates, triangles and colours after each change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpriteTests : SceneTest
{
    [Fact]
    public void PlaneTakesItsSpriteAtStartAndRebuildsOnResizeAndRecolours()
    {
        var plane = Sprite<FUIPlane>("plane", 100, 50, EAnchor.CENTER);
        // The mesh is not built until the first frame runs.
        Assert.Null(MeshOf(plane));

        FrameDriver.Run();

        Mesh mesh = MeshOf(plane);
        Assert.Equal(new[] { new Vector3(-50, -25), new Vector3(50, -25), new Vector3(-50, 25), new Vector3(50, 25) }, mesh.vertices);
        // Texture coordinates are the sprite's atlas rectangle divided by the 100 × 100 texture: x
        // from 10 to 50 gives 0.1 to 0.5, and y from 20 to 40 gives 0.2 to 0.4.
        Assert.Equal(new[] { new Vector2(0.1f, 0.2f), new Vector2(0.5f, 0.2f), new Vector2(0.1f, 0.4f), new Vector2(0.5f, 0.4f) }, mesh.uv);
        Assert.Equal(new[] { 0, 2, 3, 0, 3, 1 }, mesh.triangles);

        plane.SetSize(20, 10);
        // Centred, a 20 × 10 plane has its top-right corner at (10, 5).
        Assert.Equal(new Vector3(10, 5), MeshOf(plane).vertices[3]);

        plane.ChangeColor(Color.gray);
        Assert.All(MeshOf(plane).colors, color => Assert.Equal(Color.gray, color));
    }

    [Fact]
    public void SlicedSpriteKeepsItsBordersAndStretchesTheMiddle()
    {
        var sliced = Sprite<FUISlicedSprite>("sliced", 100, 30, EAnchor.TOP_LEFT);
        FrameDriver.Run();

        sliced.SetWidth(200);

        Mesh mesh = MeshOf(sliced);
        // Vertices form a 4 × 4 grid row by row, with x changing fastest. The columns stay 4 in
        // from each edge, so only the middle stretches.
        Assert.Equal(new float[] { 0, 4, 196, 200 }, mesh.vertices.Take(4).Select(vertex => vertex.x));
        Assert.Equal(new float[] { -30, -26, -4, 0 }, mesh.vertices.Where((vertex, i) => i % 4 == 0).Select(vertex => vertex.y));
        // The inner columns sit 4 texels in from the sprite's edges: (10 + 4) / 100 and (50 − 4) /
        // 100.
        Assert.Equal(new[] { 0.1f, 0.14f, 0.46f, 0.5f }, mesh.uv.Take(4).Select(uv => uv.x));
        // Nine cells, two triangles each.
        Assert.Equal(9 * 6, mesh.triangles.Length);
    }

    [Fact]
    public void RadialSpriteFansOverItsArcThroughTheCornersAndFreesItsMeshOnDestroy()
    {
        var radial = Add<FUIRadialSprite>("radial");
        radial._Atlas = Atlas();
        radial._SpriteGUID = "s";
        FrameDriver.Run();

        // A half-turn from 0 to 180 degrees runs from the right edge through the two top corners
        // to the left edge, while vertex 0 fans to each neighbouring pair of rim vertices.
        radial.Setup(0, 180);

        Mesh mesh = MeshOf(radial);
        Vector3[] rim = mesh.vertices.Skip(1).ToArray();
        Assert.Equal(4, rim.Length);
        Assert.Equal(new float[] { 50, 50, -50, -50 }, rim.Select(vertex => (float)System.Math.Round(vertex.x)));
        Assert.Equal(new float[] { 0, 50, 50, 0 }, rim.Select(vertex => (float)System.Math.Round(vertex.y)));
        Assert.Equal(new[] { 0, 2, 1, 0, 3, 2, 0, 4, 3 }, mesh.triangles);

        // Anchored at its bottom-left corner, the 100 x 100 rectangle's centre sits at (50, 50).
        radial._Anchor = EAnchor.BOTTOM_LEFT;
        Editor.RunContextMenu(radial, "Create Mesh");
        // Create Mesh rewrites the same mesh object.
        Assert.Equal(new Vector3(50, 50), mesh.vertices[0]);

        Object.Destroy(radial.gameObject);
        Assert.True(mesh == null);
    }

    [Fact]
    public void FlashRunsTheColourAlongItsCurveThenStops()
    {
        var plane = Sprite<FUIPlane>("plane", 10, 10);
        var flash = Add<FUISpriteFlash>("flash");
        flash._Sprite = plane;
        flash._Color = Color.white;
        flash._Flash = Color.gray;
        flash._FlashAnimation = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        flash._Time = 0.5f;
        FrameDriver.Run(2, 0.25f);
        // With the curve ending at 1, the sprite is left on the flash colour, and the component
        // turns itself off.
        Assert.Equal(Color.gray, MeshOf(plane).colors[0]);
        Assert.False(flash.enabled);

        // Flash colours at once, by the frame's time: half way over a 0.5 s flash.
        flash.Flash(new Color(0, 0, 0));
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), MeshOf(plane).colors[0]);
        Assert.True(flash.enabled);

        FrameDriver.Run(1, 0.25f);
        // The argument replaced the flash colour, and the next quarter second ends the flash on
        // it.
        Assert.Equal(new Color(0, 0, 0), MeshOf(plane).colors[0]);
        Assert.False(flash.enabled);
    }
}
