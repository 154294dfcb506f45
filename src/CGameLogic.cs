using UnityEngine;

/// <summary>
/// The game's start: it inits the lifter and the settings panel, then hands the frames and the
/// menu's events, which buttons send by name, to the current state.
/// </summary>
public class CGameLogic : MonoBehaviour
{
	public CGuy _Guy;
	public FUIPlane _LogoText;
	public FUIPlane _TapToPlay;
	public CSettingsAnimation _Settings;

	CGameLogicState _State;

	void Start()
	{
		_Guy.Init();
		_Settings.Init();
		SetState(new CGameLogicState(this));
	}

	/// <summary>
	/// Deactivates the current state, then activates the new one.
	/// </summary>
	public void SetState(CGameLogicState state)
	{
		if (_State != null)
		{
			_State.Deactivate();
		}

		_State = state;
		_State.Activate();
	}

	void Update()
	{
		_State.Update();
	}

	void OnSettings()
	{
		_State.OnSettings();
	}

	void OnShop()
	{
		_State.OnShop();
	}

	void OnLeaderboards()
	{
		_State.OnLeaderboards();
	}

	void OnShare()
	{
		_State.OnShare();
	}

	void OnBack()
	{
		_State.OnBack();
	}
}
