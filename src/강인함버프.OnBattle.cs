using UnityEngine;

/// <summary>The battle observer of the partial class.</summary>
public partial class 강인함버프
{
    /// <summary>
    /// Cuts each hit taken by Ratio5 per mille (m_dmgRatio, read in OnBegin), at order 2 like the other
    /// damage cuts: 200 turns a 500 hit into 400.
    /// </summary>
    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.Attack != battleMsg.MsgType)
            return;
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value - battleMsg.Value * m_dmgRatio);
    }
}
