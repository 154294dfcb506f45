/*
 * Base for game states bound to one CGameLogic. Every hook is an empty virtual, so subclasses
 * override only the lifecycle steps and menu or back actions they handle.
 */
using System;
using UnityEngine;

public class CGameLogicState
{
    #region Protected members
    
    protected CGameLogic _GameLogic;
    
    #endregion
    
    #region Object cycle
    
    /// <summary>
    /// Stores the owning logic so subclasses can reach it through _GameLogic.
    /// </summary>
    public CGameLogicState(CGameLogic gameLogic)
    {
        _GameLogic = gameLogic;
    }
    
    #endregion
    
    #region Public members

    public virtual void Activate() {}

    public virtual void Update() {}

    public virtual void Deactivate() {}

    public virtual void OnSettings() {}

    public virtual void OnShop() {}

    public virtual void OnLeaderboards() {}

    public virtual void OnShare() {}
    
    public virtual void OnBack() {}

    #endregion
}
