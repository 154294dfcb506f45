/*
 * Builds a barbell, a brick body and a celebration item by hand, filling the fields an editor
 * would fill. It then checks each piece's geometry or timing against numbers worked out from those
 * fields.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's pieces that stand apart from the lifter's scene, each on a scene of its own.
/// </summary>
public class GamePieceTests : SceneTest
{
    /// <summary>
    /// The weights start as 10 × 10 sprites, the minimum. With a maximum of 30 and 10 bricks for
    /// the maximum, 5 bricks give 10 + 20 × 5/10 = 20, and 20 bricks stop at 30.
    /// </summary>
    [Fact]
    public void BarbellSetSizeGrowsTheWeightsWithTheBricksAndMovesThemOutward_ResetShrinksThem()
    {
        var barbell = Add<CBarbell>("barbell");
        barbell._LeftWeight = Sprite<FUIPlane>("left", 10, 10, parent: barbell.transform);
        barbell._RightWeight = Sprite<FUIPlane>("right", 10, 10, parent: barbell.transform);
        barbell._LeftWeight.transform.localPosition = new Vector3(-10, 0);
        barbell._RightWeight.transform.localPosition = new Vector3(10, 5, 1);
        barbell._MinSize = 10;
        barbell._MaxSize = 30;
        barbell._BricksForMaxSize = 10;
        barbell.Init();

        barbell.SetSize(5);
        Assert.Equal(20, barbell._RightWeight._Height);
        // The weights grow by 10, from 10 to 20, and each moves outward by half of that, 5,
        // keeping its own y and z.
        Assert.Equal(new Vector3(-15, 0), barbell._LeftWeight.transform.localPosition);
        Assert.Equal(new Vector3(15, 5, 1), barbell._RightWeight.transform.localPosition);
        barbell.SetSize(20);
        Assert.Equal(30, barbell._LeftWeight._Width);

        // Reset returns the weights to the size and places they held when Init ran.
        barbell.Reset();
        Assert.Equal(10, barbell._LeftWeight._Width);
        Assert.Equal(new Vector3(10, 5, 1), barbell._RightWeight.transform.localPosition);
    }

    [Fact]
    public void BrickBodySetShapeBuildsAStripOfQuadsFromAShapeOrAList_OnDestroyFreesIt()
    {
        var body = Add<CBrickBody>("brick");
        body.gameObject.AddComponent<MeshFilter>();
        body.Init();

        // Vertices come in bottom and top pairs, and each two neighbouring pairs make a quad of
        // two triangles, so six vertices give two quads and twelve indices.
        body.SetShape(new CBrick.CBrickShape { _Vertices = new[] { new Vector3(0, 0), new Vector3(0, 1), new Vector3(1, 0), new Vector3(1, 1), new Vector3(2, 0), new Vector3(2, 1) } });
        Mesh mesh = MeshOf(body);
        Assert.Equal(new[] { 0, 2, 1, 1, 2, 3, 2, 4, 3, 3, 4, 5 }, mesh.triangles);
        Assert.All(mesh.normals, normal => Assert.Equal(-Vector3.forward, normal));
        Assert.All(mesh.colors, color => Assert.Equal(Color.white, color));
        Assert.All(mesh.uv, uv => Assert.Equal(new Vector2(0.5f, 0.5f), uv));

        body.SetShape(new List<Vector3> { new Vector3(0, 0), new Vector3(0, 1), new Vector3(1, 0), new Vector3(1, 1) });
        // The second call refills the same mesh object instead of making a new one.
        Assert.Same(mesh, MeshOf(body));
        Assert.Equal(new[] { 0, 2, 1, 1, 2, 3 }, mesh.triangles);
        Assert.Equal(4, mesh.uv.Length);

        Object.Destroy(body.gameObject);
        // A destroyed mesh compares equal to null, so this shows the body's mesh went with its
        // object.
        Assert.True(mesh == null);
    }

    [Fact]
    public void CelebrationItemArcsUpAndIsKilledAtImpact_SetAlphaFadesIt()
    {
        var animation = Add<CCelebrationAnimation>("celebration");
        animation._Gravity = 20;
        animation._PositionVariation = new Vector2(-5, 5);
        animation._ThrowAnimation = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 0.5f), new Keyframe(1, 0));
        var item = Sprite<FUIPlane>("item", 10, 10, parent: animation.transform).gameObject.AddComponent<CCelebrationAnimationItem>();
        item._Sprite = item.GetComponent<FUIPlane>();

        // Power 10 under gravity 20 lands after 1 second.
        item.Init(animation, 2, 10, 90);
        // With 2 as the second Init argument, the 10-wide sprite is drawn 20 wide.
        Assert.Equal(20, item._Sprite._Width);
        FrameDriver.Run(25);
        Assert.Equal(5, item.transform.localPosition.y, 3);
        Assert.InRange(item.transform.localPosition.x, -2.5f, 2.5f);
        item.SetAlpha(0.5f);
        Assert.Equal(0.5f, item._Sprite._Color.a);

        // The item is still alive after 49 frames in all and gone after 51, so its impact falls
        // between those frames.
        FrameDriver.Run(24);
        Assert.True(item != null);
        FrameDriver.Run(2);
        Assert.True(item == null);
    }
}
