/*
 * Moves one thrown sprite along an arc set by its parent animation. Init scales it and picks a
 * flight time and sideways speed. FixedUpdate then moves and spins it each physics step, and hands
 * it to the parent's Kill once that flight time has passed.
 */
using UnityEngine;

public class CCelebrationAnimationItem : CInteractionBase {
    
    public FUISpriteBase _Sprite;
    CCelebrationAnimation _Animation;

    Vector3 _StartPosition;
    float _XPower;
    float _YPower;
    float _RotationSpeed;
    float _Rotation;
    float _Time;
    float _ImpactTime;
    
    public void Init(CCelebrationAnimation animation,float size,float power,float rotationSpeed)
    {
        Vector2 startSize = new Vector2(_Sprite._Width, _Sprite._Height);
        
        _Animation = animation;
        _Sprite.SetSize(startSize.x * size, startSize.y * size);
        _YPower = power;
        // Flight time is 2 * power / gravity. For example, power 10 and gravity 20 give 1 second.
        _ImpactTime = _YPower * 2 / _Animation._Gravity;
        // The speed is picked so the sprite's x after the flight time lands between the two
        // variation values. For example, start x 0, variation (-2, 2) and time 1 give a speed in
        // [-2, 2].
        _XPower = Random.Range((_Animation._PositionVariation.x - transform.localPosition.x) / _ImpactTime, 
                               (_Animation._PositionVariation.y - transform.localPosition.x) / _ImpactTime);
        _StartPosition = transform.localPosition;
        _RotationSpeed = rotationSpeed;
    }

    void FixedUpdate()
    {
        _Time += Time.fixedDeltaTime;
        _Rotation = _RotationSpeed * _Time;

        transform.localPosition = _StartPosition + new Vector3(_XPower * _Time, _Animation._ThrowAnimation.
                                                              Evaluate(_Time / _ImpactTime) * _YPower);
        transform.localRotation = Quaternion.AngleAxis(_Rotation, Vector3.forward);
        
        if (_Time > _ImpactTime) _Animation.Kill(this);
    }

    public void SetAlpha(float alpha)
    {
        if (_Sprite._Color.a != alpha) _Sprite.ChangeColor(_Sprite._Color.WithAlpha(alpha));
    }
}
