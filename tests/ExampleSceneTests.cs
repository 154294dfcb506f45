using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's jobs in the example's scene, started and run by the frame driver.
/// </summary>
public class ExampleSceneTests : SceneTest
{
    /// <summary>
    /// A state that notes each hook that reaches it.
    /// </summary>
    class ProbeState : CGameLogicState
    {
        /// <summary>
        /// Holds the hook names in call order, so one assertion checks both which hooks ran and
        /// their sequence.
        /// </summary>
        public readonly List<string> _Seen = new List<string>();

        public ProbeState(CGameLogic gameLogic) : base(gameLogic) {}

        public override void Activate() => _Seen.Add("Activate");
        public override void Update() => _Seen.Add("Update");
        public override void Deactivate() => _Seen.Add("Deactivate");
        public override void OnSettings() => _Seen.Add("OnSettings");
        public override void OnShop() => _Seen.Add("OnShop");
        public override void OnLeaderboards() => _Seen.Add("OnLeaderboards");
        public override void OnShare() => _Seen.Add("OnShare");
        public override void OnBack() => _Seen.Add("OnBack");
    }

    readonly CExampleScene _Scene;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test builds and owns a fresh scene here.
    /// </summary>
    public ExampleSceneTests()
    {
        _Scene = CExampleScene.Build();
    }

    CGuy Guy => _Scene._GameLogic._Guy;

    /// <summary>
    /// Compares the length of the difference, so the tolerance bounds the distance rather than each
    /// axis; the failure message prints only x and y.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Assert.True((expected - actual).magnitude < tolerance, $"expected ({expected.x}, {expected.y}), got ({actual.x}, {actual.y})");
    }

    [Fact]
    public void StartInitsTheSceneAndHandsFramesAndMenuEventsToTheCurrentState()
    {
        // One frame runs Start on the scene's scripts and one round of FixedUpdate, Update and
        // LateUpdate, after which the settings' resting heights can be read.
        FrameDriver.Run();
        CGameLogic gameLogic = _Scene._GameLogic;
        Assert.Equal(600f, gameLogic._Settings._Text.transform.position.y);
        Assert.Equal(700f, gameLogic._Settings._MailString.transform.position.y);
        Near(new Vector3(0f, -80f), Guy._Body.position);

        var state = new ProbeState(gameLogic);
        gameLogic.SetState(state);
        // Only these two Pointer calls run between SetState and the messages, so the expected
        // trace needs them to produce the two Updates and the single OnSettings.
        CExampleScene.Pointer(CExampleScene._SettingsButtonOnScreen, true);
        CExampleScene.Pointer(CExampleScene._SettingsButtonOnScreen, false);
        foreach (string message in new[] { "OnShop", "OnLeaderboards", "OnShare", "OnBack" }) gameLogic.gameObject.SendMessage(message);
        // Replacing the probe with a plain state is what puts Deactivate last in the trace.
        gameLogic.SetState(new CGameLogicState(gameLogic));

        Assert.Equal(new[] { "Activate", "Update", "Update", "OnSettings", "OnShop", "OnLeaderboards", "OnShare", "OnBack", "Deactivate" }, state._Seen);
    }

    [Fact]
    public void LifterLeansAwayFromAPushWithHisLimbs_IsOverPastTheThreshold_ResetAndFallBySide()
    {
        FrameDriver.Run();
        Vector3 body = Guy._Body.position;
        Vector3 leftAnkle = Guy._HipLeftIK._Target.position;
        Vector3 rightAnkle = Guy._HipRightIK._Target.position;
        TextWriter console = System.Console.Out;
        var log = new StringWriter();
        System.Console.SetOut(log);
        Guy.AddBalance(0.5f);
        System.Console.SetOut(console);
        Assert.Contains("ugh", log.ToString());
        Assert.True(Guy._Face._FallFace.activeSelf);
        Assert.False(Guy._Face._NormalFace.activeSelf);

        FrameDriver.Run(10);
        Assert.True(Guy._Lean < 0f);
        Assert.True(Guy._Body.position.y < body.y);
        Assert.True(Guy._Face._LeftSide._Width > 10f);
        Assert.True(Guy._HipLeftIK._Target.position.y > leftAnkle.y);
        // Exact equality: the right ankle's target must not move at all.
        Assert.Equal(rightAnkle.y, Guy._HipRightIK._Target.position.y);
        Near(Guy._ShoulderLeftIK._Target.position, Guy._ShoulderLeftIK._End.position);
        Near(Guy._HipLeftIK._Target.position, Guy._HipLeftIK._End.position);
        // The barbell sits at the midpoint of the grips, moved 5 units left; grips at (-20, 100)
        // and (30, 100) give (0, 100).
        Near(0.5f * (Guy._LeftGrip.position + Guy._RightGrip.position) + new Vector3(-5f, 0f), Guy._Barbell.transform.position);
        Assert.False(Guy.IsOver());

        // With 110 frames driven in all, 2.2 s at 0.02 s a frame, IsOver must have turned true.
        FrameDriver.Run(100);
        Assert.True(Guy.IsOver());

        // A negative lean falls to the right: the pose turns him clockwise about his feet.
        Guy.OverrideAnimation(true);
        // Each MoveNext step of the fall is followed by one driven frame, until the iterator has
        // no steps left.
        var fall = Guy.AnimateFall();
        while (fall.MoveNext()) FrameDriver.Run();
        Assert.True(Guy._Body.position.x > 50f);

        Guy.Reset();
        Assert.Equal(0f, Guy._Lean);
        Assert.False(Guy.IsOver());
    }

    [Fact]
    public void LiftersPartsKeepTheirRules_LookAtsKeepTheirAngle_IKKeepsItsBendAndPointsAtTargetsOutOfReach_ImpulsesSumTheirStrengths()
    {
        // Measured before Start, so the check below proves the chain keeps the side it was built
        // with through 21 frames of leaning.
        float bend = Bend(Guy._ShoulderRightIK);
        FrameDriver.Run();
        CBoneLookAt lookAt = Guy._ArmLeftLookAt;
        // The direction to the target in the bone's own frame; if the bone keeps its angle to the
        // target, this vector stays the same while both move.
        Vector3 seen = Quaternion.Inverse(lookAt._Bone.rotation) * (lookAt._Target.position - lookAt._Bone.position).normalized;
        Guy.AddBalance(0.5f);
        FrameDriver.Run(20);
        Near(seen, Quaternion.Inverse(lookAt._Bone.rotation) * (lookAt._Target.position - lookAt._Bone.position).normalized, 0.001f);
        Assert.Equal(bend, Bend(Guy._ShoulderRightIK));

        CSimplestIK ik = Guy._HipRightIK;
        Guy.OverrideAnimation(true);
        // Full reach is the upper plus the lower length; with segments of 60 and 50, a target 500
        // below the root leaves the end 110 straight below it.
        float reach = (ik._Joint.position - ik._Root.position).magnitude + (ik._End.position - ik._Joint.position).magnitude;
        ik._Target.position = ik._Root.position + new Vector3(0f, -500f);
        // Called directly rather than through a frame, so only this chain's solve runs.
        ik.FixedUpdate();
        Near(ik._Root.position + new Vector3(0f, -reach), ik._End.position);

        // With the key's value at 1, the multi impulse reads as the sum of its live strengths: 0.5
        // + 2 = 2.5.
        var impulse = new CAnimatedImpulse { _Curve = new AnimationCurve(new Keyframe(0f, 1f)), _Duration = 0.1f };
        var multiImpulse = new CAnimatedMultiImpulse { _Curve = impulse._Curve, _Duration = 0.1f };
        impulse.Init();
        multiImpulse.Init();
        Assert.Equal(0f, impulse.GetValue());
        impulse.Impulse();
        multiImpulse.Impulse(0.5f);
        multiImpulse.Impulse(2f);
        Assert.Equal(1f, impulse.GetValue());
        Assert.Equal(2.5f, multiImpulse.GetValue());
        // Six frames are 0.12 s, past the 0.1 s duration, so both values must be back to 0.
        FrameDriver.Run(6);
        Assert.Equal(0f, impulse.GetValue());
        Assert.Equal(0f, multiImpulse.GetValue());
    }

    /// <summary>
    /// 1 when the chain's joint lies counter-clockwise of the line from its root to its end, else -1.
    /// </summary>
    static float Bend(CSimplestIK ik)
    {
        // The z of the 2D cross product reach × upper; reach (0, -100) and upper (10, -50) give
        // 1000, so the result is 1; since Mathf.Sign returns 1 for 0, a straight chain also counts
        // as 1.
        Vector3 reach = ik._End.position - ik._Root.position, upper = ik._Joint.position - ik._Root.position;
        return Mathf.Sign(reach.x * upper.y - reach.y * upper.x);
    }

    [Fact]
    public void ScaleTiltsOverTheFramesWithLevelPans_PointerRedPast15Degrees_IsOverAndReset()
    {
        CScale scale = _Scene._Scale;
        FrameDriver.Run();
        scale.AddBalance(1f);
        // Checked before any further frame, so AddBalance itself must set the colour.
        Assert.Equal(Color.red, scale._PointerBody._Color);
        FrameDriver.Run();
        Assert.False(scale.IsOver());

        FrameDriver.Run(30);
        Assert.True(scale.IsOver());
        // localRotation.z is the sine of half the turn about z, so -0.1 means more than about 11.5
        // degrees in the negative sense.
        Assert.True(scale._ShoulderPivot.localRotation.z < -0.1f);
        // The left pan's world rotation still maps right to right, so the pan stays level while
        // the shoulder tilts.
        Near(Vector3.right, scale._LeftPivot.rotation * Vector3.right, 0.001f);

        scale.Reset();
        Assert.False(scale.IsOver());
        Assert.Equal(Color.white, scale._PointerBody._Color);
        // Assert.Equal on the struct compares all four fields exactly, so Reset must restore
        // identity itself, not a near value.
        Assert.Equal(Quaternion.identity, scale._ShoulderPivot.localRotation);
    }

    [Fact]
    public void SettingsShowDropsTheStringsAndFliesTheTextInWhileTheLogoFades_HideReversesIt()
    {
        CSettingsAnimation settings = _Scene._GameLogic._Settings;
        FrameDriver.Run();
        settings.Show();
        FrameDriver.Run(10);
        float halfway = settings._SoundString.transform.position.y;
        // After 10 of the frames the range only requires the string to be strictly between 300 and
        // 700, moving but not yet arrived.
        Assert.InRange(halfway, 300.1f, 699.9f);

        FrameDriver.Run(20);
        Assert.True(settings.IsVisible());
        Assert.Equal(300f, settings._SoundString.transform.position.y);
        Assert.Equal(100f, settings._Text.transform.position.y);
        Assert.Equal(0f, _Scene._GameLogic._LogoText._Color.a);
        Assert.Equal(0f, _Scene._GameLogic._TapToPlay._Color.a);

        settings.Hide();
        FrameDriver.Run(30);
        Assert.False(settings.IsVisible());
        // These are the same 700 and 600 read after the first frame in the first test, so hiding
        // returns the settings to their start.
        Assert.Equal(700f, settings._MailString.transform.position.y);
        Assert.Equal(600f, settings._Text.transform.position.y);
        Assert.Equal(1f, _Scene._GameLogic._LogoText._Color.a);
    }

    [Fact]
    public void ShadowFollowsTheLiftersBody8UnitsToItsRight()
    {
        FrameDriver.Run();
        Guy.AddBalance(0.5f);
        FrameDriver.Run(20);
        // Proves the body has moved first, so the offset is not checked only at the starting
        // position; with the body at 12.5, the shadow must be at exactly 20.5.
        Assert.True(Guy._Body.position.x > 1f);
        Assert.Equal(Guy._Body.position.x + 8f, _Scene._Shadow.transform.position.x);
    }
}
