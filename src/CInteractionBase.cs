using UnityEngine;

/// <summary>
/// Base of the scripts that work with the game's logic, which the scene wires into _GameLogic.
/// </summary>
public class CInteractionBase : MonoBehaviour
{
	public CGameLogic _GameLogic;
}
