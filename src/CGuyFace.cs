using UnityEngine;

/// <summary>
/// The lifter's face: the normal or the falling one, and its two sides, which pop by growing while
/// their impulses run.
/// </summary>
public class CGuyFace : MonoBehaviour
{
	public GameObject _NormalFace;
	public GameObject _FallFace;
	public FUISpriteBase _LeftSide;
	public FUISpriteBase _RightSide;
	public CAnimatedImpulse _LeftPop;
	public CAnimatedImpulse _RightPop;
	// How much of its size a side grows by at the top of its pop.
	public float _PopAmount;

	Vector2 _LeftSize;
	Vector2 _RightSize;

	public void Init()
	{
		_LeftPop.Init();
		_RightPop.Init();
		_LeftSize = new Vector2(_LeftSide._Width, _LeftSide._Height);
		_RightSize = new Vector2(_RightSide._Width, _RightSide._Height);
		SetFall(false);
	}

	void Update()
	{
		Pop(_LeftSide, _LeftSize, _LeftPop);
		Pop(_RightSide, _RightSize, _RightPop);
	}

	/// <summary>
	/// Sizes the side by its pop; its mesh is rebuilt only when the size changes, not every frame.
	/// </summary>
	void Pop(FUISpriteBase side, Vector2 size, CAnimatedImpulse pop)
	{
		float scale = 1f + pop.GetValue() * _PopAmount;

		if (side._Width != size.x * scale || side._Height != size.y * scale)
		{
			side.SetSize(size.x * scale, size.y * scale);
		}
	}

	public void SetFall(bool fall)
	{
		_NormalFace.SetActive(!fall);
		_FallFace.SetActive(fall);
	}

	public void DoPop(bool left, bool right)
	{
		if (left)
		{
			_LeftPop.Impulse();
		}

		if (right)
		{
			_RightPop.Impulse();
		}
	}
}
