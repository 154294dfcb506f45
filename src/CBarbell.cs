/*
 * Scales two weight sprites from a brick count and pushes them apart, so each weight grows outward
 * from the resting position stored by Init.
 */
using UnityEngine;

public class CBarbell : MonoBehaviour {

    public FUISpriteBase _LeftWeight;
    public FUISpriteBase _RightWeight;
    
    private Vector3 _LeftWeightPosition;
    private Vector3 _RightWeightPosition;

    public float _MinSize;
    public float _MaxSize;
    public int _BricksForMaxSize;
    
    /// <summary>
    /// Must run before SetSize, because SetSize offsets from these cached positions.
    /// </summary>
    public void Init()
    {
        _LeftWeightPosition = _LeftWeight.transform.localPosition;
        _RightWeightPosition = _RightWeight.transform.localPosition;
    }

    public void Reset()
    {
        SetSize(0);
    }

    public void SetSize(int brickCount)
    {
        float percentage = Mathf.Clamp01((float)brickCount / _BricksForMaxSize);
        float size = Mathf.Lerp(_MinSize, _MaxSize, percentage);
        // Each side moves half the size growth. For example, with min 1, max 3 and 10 bricks for
        // max, 5 bricks give percentage 0.5, size 2, and each weight moved 0.5.
        float distance = percentage * 0.5f * (_MaxSize - _MinSize);

        _LeftWeight.SetSize(size, size);
        _LeftWeight.transform.localPosition = _LeftWeightPosition.WithX(_LeftWeightPosition.x - distance);

        _RightWeight.SetSize(size, size);
        _RightWeight.transform.localPosition = _RightWeightPosition.WithX(_RightWeightPosition.x + distance);
    }
}
