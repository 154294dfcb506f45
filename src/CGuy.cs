/*
 * Poses a weightlifter figure from a balance value. AddBalance sets a target balance and damping
 * and fires the drop and pop impulses. Update eases the current balance toward that target and
 * maps it to a clamped lean. FixedUpdate turns the lean into body placement, arm and foot IK
 * targets, then sets the barbell between the grips. Init must run first, because FixedUpdate
 * offsets from rest vectors captured there, and OverrideAnimation stops the procedural posing so
 * pose animations can take over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CGuy : MonoBehaviour {
    public CGuyFace _Face;
    public CBarbell _Barbell;

    [Range(-1, 1)]
    public float _Lean;
    public float _BodyPositionRotationRange;
    public float _BodyRotationRange;
    public Vector2 _BobAmount;
    public float _Damping;
    //how many degrees for balance in range of 1
    public float _AngleRatio;
    public float _BodyDropAmount;
    public float _ArmDropAmount;

    public CAnimatedImpulse _BodyDropImpulse;
    public CAnimatedMultiImpulse _ArmLeftDropImpulse;
    public CAnimatedMultiImpulse _ArmRightDropImpulse;
    public CAnimatedMultiImpulse _BarbellLeftPopImpulse;
    public CAnimatedMultiImpulse _BarbellRightPopImpulse;

    public CGuyPose _StartUpPose;
    public CGuyDrop _StartDropPose;
    
    public CGuyPose _FallLeftPose;
    public CGuyPose _FallRightPose;
    public CGuyPose _FlyLeftPose;
    public CGuyPose _FlyRightPose;
    public CGuyPose _JumpUpPose;
    public CGuyDrop _JumpDrop;

    public CGuyIdleAnimation _IdleAnimation;

    public FUISpriteBase _BarbellWeightLeft;
    public FUISpriteBase _BarbellWeightRight;
    
    public Transform _LeftGrip;
    public Transform _RightGrip;
    public Transform _Body;
    public Transform _BodyPivot;
    public Transform _AnkleLeftLift;
    public Transform _AnkleRightLift;

    public CSimplestIK _ShoulderLeftIK;
    public CSimplestIK _ShoulderRightIK;
    public CSimplestIK _HipLeftIK;
    public CSimplestIK _HipRightIK;
    public CBoneLookAt _ArmLeftLookAt;
    public CBoneLookAt _ArmRightLookAt;
    public CBoneLookAt _AnkleLeftLookAt;
    public CBoneLookAt _AnkleRightLookAt;
    /// <summary>
    /// When true, FixedUpdate returns at once and leaves every transform to pose animations.
    /// </summary>
    private bool _AnimationOverride;

    //original vector between body transform and IK target
    private Vector3 _BodyVector;
    private float _BodyVectorLength;
    //original arm vectors
    private Vector3 _ArmLeftVector;
    private Vector3 _ArmRightVector;
    //it would be better to have a preserve for IK of how it drops but this works for now
    private Vector3 _AnkleLeftDropPosition;
    private Vector3 _AnkleRightDropPosition;

    private float _Balance;
    private float _TargetBalance;

    //animating foot lift
    public AnimationCurve _LegLiftRatio;
    public float _LegLiftRotationRadius;
    public float _LegLiftRotationPeriod;
    private float _LegLiftRotationPhase;

    public void Init() {
        _Face.Init();
        _Barbell.Init();

        _BodyDropImpulse.Init();
        _ArmLeftDropImpulse.Init();
        _ArmRightDropImpulse.Init();
        _BarbellLeftPopImpulse.Init();
        _BarbellRightPopImpulse.Init();


        _ShoulderLeftIK.Init();
        _ShoulderRightIK.Init();
        _HipLeftIK.Init();
        _HipRightIK.Init();
        _ArmLeftLookAt.Init();
        _ArmRightLookAt.Init();
        _AnkleLeftLookAt.Init();
        _AnkleRightLookAt.Init();

        // Rest offsets come from the pose at Init time, and FixedUpdate rebuilds body, arm and
        // foot targets from them each step.
        _BodyVector = _Body.position - _BodyPivot.position;
        _BodyVectorLength = _BodyVector.magnitude;
        _ArmLeftVector = _ShoulderLeftIK._Target.position - _Body.position;
        _ArmRightVector = _ShoulderRightIK._Target.position - _Body.position;
        _AnkleLeftDropPosition = _HipLeftIK._Target.position;
        _AnkleRightDropPosition = _HipRightIK._Target.position;

        // Reapplies whatever override flag is already stored, which is false unless it was set
        // before Init.
        OverrideAnimation( _AnimationOverride );
    }

    void Update() {
        // Lerp clamps its factor at 1, so when _Damping * deltaTime reaches 1 the balance jumps to
        // the target. With _Damping at 0, as after Reset, the balance stays where it is.
        _Balance = Mathf.Lerp( _Balance, _TargetBalance, _Damping * Time.deltaTime );
        SetBalance( _Balance );
    }

    void FixedUpdate() {
        if( _AnimationOverride ) return;

        var bodyPositionRotation = Quaternion.AngleAxis( _Lean * _BodyPositionRotationRange, Vector3.forward );
        var bodyRotation = Quaternion.AngleAxis( _Lean * _BodyRotationRange, Vector3.forward );

        // Shortens the body vector by the bob plus the drop impulse, in world units over its
        // length: for length 2, bob 0.2 and no impulse, the factor is 0.9.
        _Body.position = _BodyPivot.position + bodyPositionRotation * _BodyVector * ( 1 - ( Mathf.Lerp( _BobAmount.x, _BobAmount.y, Mathf.Abs( _Lean ) ) + _BodyDropImpulse.GetValue() * _BodyDropAmount ) / _BodyVectorLength );
        _Body.rotation = bodyRotation;
        
        _ShoulderLeftIK._Target.position = _Body.position + bodyRotation * _ArmLeftVector.WithY( _ArmLeftVector.y - _ArmDropAmount * _ArmLeftDropImpulse.GetValue() );
        _ShoulderRightIK._Target.position = _Body.position + bodyRotation * _ArmRightVector.WithY( _ArmRightVector.y - _ArmDropAmount * _ArmRightDropImpulse.GetValue() );

        //animate foot along circular trajectory of the below _LegLiftRotationRadius and period of _LegLiftRotationPeriod
        _LegLiftRotationPhase += Time.fixedDeltaTime * Random.Range( 0f, 1f ) * Mathf.Abs( _Lean ) / _LegLiftRotationPeriod;
        Vector3 deltaLiftTarget = new Vector3( _LegLiftRotationRadius * Mathf.Cos( _LegLiftRotationPhase ), _LegLiftRotationRadius * Mathf.Sin( _LegLiftRotationPhase ) );
        // The left foot samples the curve at -_Lean and the right at _Lean, so the two lifts
        // mirror each other.
        _HipLeftIK._Target.position = Vector3.Lerp( _AnkleLeftDropPosition, _AnkleLeftLift.position + deltaLiftTarget, _LegLiftRatio.Evaluate( -_Lean ) );
        _HipRightIK._Target.position = Vector3.Lerp( _AnkleRightDropPosition, _AnkleRightLift.position + deltaLiftTarget, _LegLiftRatio.Evaluate( _Lean ) );

        // The IK solvers run only after all targets are placed, and the look-ats run after the IK.
        _ShoulderLeftIK.FixedUpdate();
        _ShoulderRightIK.FixedUpdate();
        _HipLeftIK.FixedUpdate();
        _HipRightIK.FixedUpdate();

        _ArmLeftLookAt.FixedUpdate();
        _ArmRightLookAt.FixedUpdate();
        _AnkleLeftLookAt.FixedUpdate();
        _AnkleRightLookAt.FixedUpdate();

        //update barbell position
        var barbellVector = _RightGrip.transform.position - _LeftGrip.transform.position;
        // Centres the barbell on the grip midpoint with a fixed x offset, then turns its local
        // right axis onto the left-to-right grip line.
        _Barbell.transform.position = 0.5f * ( _LeftGrip.transform.position + _RightGrip.transform.position ) + new Vector3( -5f, 0, 0 );
        _Barbell.transform.rotation = Quaternion.FromToRotation( Vector3.right, barbellVector );
    }

    private void SetBalance( float balance ) {
        // Reads the field _Balance rather than the parameter, and the sign flips: with _Balance
        // 0.25 and ratio 60 the lean is -1.
        _Lean = Mathf.Clamp( -_Balance * _AngleRatio / 15, -1f, 1f );//_Balance could range between -0.5 and 0..5. and we could go from 15 degrees in each way
    }

    public void AddBalance( float balance ) {
        var sign = Mathf.Sign( balance );
        // Damping grows with the hit: 0.25 gives 0.325. The target is always ±0.25, and
        // Mathf.Sign(0) is 1, so a zero hit aims at +0.25 with zero damping.
        _Damping = ( Mathf.Abs( balance ) / 0.5f ) * 0.65f; //tweak for optimal impact
        _TargetBalance = 0.25f * sign;

        // Same 15-degree test as IsOver, but applied to the incoming hit.
        _Face.SetFall( Mathf.Abs( balance * _AngleRatio ) > 15 );

        _BodyDropImpulse.Impulse();
        _Face.DoPop( true, true );

        // For a balance of 0.25, the left side samples the curve at 0.25 and the right at 0.75.
        _ArmLeftDropImpulse.Impulse( _ArmDropRatio.Evaluate( 0.5f - balance ) );
        _ArmRightDropImpulse.Impulse( _ArmDropRatio.Evaluate( 0.5f + balance ) );
        _BarbellLeftPopImpulse.Impulse( _ArmDropRatio.Evaluate( 0.5f - balance ) );
        _BarbellRightPopImpulse.Impulse( _ArmDropRatio.Evaluate( 0.5f + balance ) );

        AudioController.Play( "ugh" );
    }

    public void Reset() {
        // Zeroing all three and calling Update brings _Lean back to 0 at once.
        _Balance = 0f;
        _TargetBalance = 0f;
        _Damping = 0f;
        Update();
    }

    public bool IsOver() {
        // With _AngleRatio 60, this is true once |_Balance| exceeds 0.25.
        return Mathf.Abs( _Balance * _AngleRatio ) > 15;//_Balance could range between -0.5 and 0..5. and we could go from 15 degrees in each way
    }

    public IEnumerator AnimateFall() {
        // A positive lean plays the left fall pose, and zero or a negative lean plays the right
        // one.
        return ( ( _Lean > 0 )  ? _FallLeftPose : _FallRightPose ).DoAnimation();
    }

    public void OverrideAnimation( bool doOverride ) {
        _AnimationOverride = doOverride;
    }

    //barbell bouncing range
    public float _BarbellWightPopAmount;
    /// <summary>
    /// AddBalance samples this curve to scale the arm-drop and barbell-pop impulses.
    /// </summary>
    public AnimationCurve _ArmDropRatio;
}
