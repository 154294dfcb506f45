/*
 * Drives a balance-scale display. AddBalance updates a target balance and the pointer colour, and
 * Update eases the shown balance toward that target and tilts the beam. IsOver reports whether the
 * shown tilt passes 15 degrees.
 */
using UnityEngine;

public class CScale : MonoBehaviour
	{
	public float _Damping;
	public float _AngleRatio;
	public FUISpriteBase _PointerBody;
	public GameObject _LeftTarget;
	public GameObject _RightTarget;
	public Transform _ShoulderPivot;
	public Transform _LeftPivot;
	public Transform _RightPivot;
	public float _Balance;
	private float _TargetBalance;

	void Update()
		{
		// Exponential easing; Lerp clamps its factor, so if _Damping times deltaTime reaches 1 the
		// balance jumps straight to the target.
		_Balance = Mathf.Lerp(_Balance, _TargetBalance, _Damping * Time.deltaTime);
		SetBalance(_Balance);
		}

	private void SetBalance(float balance)
		{
		float angle = -balance * _AngleRatio;
		_ShoulderPivot.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
		_LeftPivot.transform.localRotation = Quaternion.Euler(0f, 0f, -angle);
		_RightPivot.transform.localRotation = Quaternion.Euler(0f, 0f, -angle);
		}

	public void AddBalance(float balance)
		{
		// Averages rather than sums, so older inputs halve each call: a target of 10 plus 20 gives
		// 15.
		_TargetBalance = (_TargetBalance + balance) * 0.5f;
		_PointerBody.ChangeColor(Mathf.Abs(_TargetBalance * _AngleRatio) > 15f ? Color.red : Color.white);
		}

	public void Reset()
		{
		_Balance = 0f;
		_TargetBalance = 0f;
		// Repaints the pointer white for the zero target, and Update then applies the zero tilt at
		// once.
		AddBalance(0f);
		Update();
		}

	public bool IsOver()
		{
		return Mathf.Abs(_Balance * _AngleRatio) > 15f;
		}
	}
