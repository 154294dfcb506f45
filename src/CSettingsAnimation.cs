/*
 * Animates the settings panel. Show and Hide flip a visibility flag and drop or pull the four
 * string animations. FixedUpdate moves a phase toward 1 when visible or back toward 0 when hidden.
 * While the phase moves, it slides the text between the two flight heights and fades the logo and
 * tap-to-play text opposite to the phase. Init activates the object and puts the text at the
 * phase-0 height, which matches _Phase starting at 0.
 */
using UnityEngine;

public class CSettingsAnimation : CInteractionBase
	{
	public FUISpriteBase _Fade;
	public FUIPlane _Text;
	public float _PeriodVisible;
	public float _PeriodInvisible;
	public AnimationCurve _FlightAnimation;
	public Vector2 _Flight;
	public CStringAnimation _SoundString;
	public CStringAnimation _MusicString;
	public CStringAnimation _RateString;
	public CStringAnimation _MailString;
	bool _IsVisible;
	float _Phase;

	public void Init()
		{
		gameObject.SetActive(true);
		_SoundString.Init();
		_MusicString.Init();
		_RateString.Init();
		_MailString.Init();
		_Text.transform.position = _Text.transform.position.WithY(_Flight.x);
		}

	void FixedUpdate()
		{
		bool moving = false;
		if (_IsVisible)
			{
			// moving is read before the phase advances, so the frame that reaches 1 or 0 still
			// applies the final position and alpha, then updates stop.
			moving = _Phase < 1f;
			_Phase = CUtils.UpdateProgress(_Phase, _PeriodVisible);
			}
		else
			{
			moving = _Phase > 0f;
			_Phase = CUtils.UpdateProgress(_Phase, -_PeriodInvisible);
			}
		if (moving)
			{
			// _Flight.x is the height at phase 0 and _Flight.y the height at phase 1, with the
			// curve shaping the path between them.
			_Text.transform.position = _Text.transform.position.WithY(Mathf.Lerp(_Flight.x, _Flight.y, _FlightAnimation.Evaluate(_Phase)));
			_GameLogic._LogoText.SetAlpha(1f - _Phase);
			_GameLogic._TapToPlay.SetAlpha(1f - _Phase);
			}
		}

	public void Show()
		{
		_IsVisible = true;
		_SoundString.Drop();
		_MusicString.Drop();
		_RateString.Drop();
		_MailString.Drop();
		}

	public void Hide()
		{
		_IsVisible = false;
		_SoundString.Pull();
		_MusicString.Pull();
		_RateString.Pull();
		_MailString.Pull();
		}

	public bool IsVisible()
		{
		return _IsVisible;
		}
	}
