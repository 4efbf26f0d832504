/*
 * Buff that reduces damage the receiver takes by ifValue8 thousandths while its HP ratio is at or
 * below ifValue6 thousandths, using a received-battle observer registered in OnBegin and removed
 * in OnEnd.
 */
using UnityEngine;

public class 허저백전노장 : RedBuffScript {
    //------------------------------------------------------------------------
    float m_dmgRatio;
    float m_hpRatio;
    //------------------------------------------------------------------------
    public 허저백전노장() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return 0;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        m_hpRatio = RedParam[Param.ifValue6] * 0.001f;
        m_dmgRatio = RedParam[Param.ifValue8] * 0.001f;

        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 2);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
    }

    public override void OnReset() {
        
    }

    private void OnBattle(BattleMsg battleMsg) {
        if(battleMsg.MsgType != BattleMsgType.Damage || Receiver.Status.HPRatio > m_hpRatio)
            return;

        // E.g. ratio 0.3 and a 90 hit: 90 - 27 = 63; a ratio of 1 would cut every such hit to 0,
        // and above the HP threshold hits pass unchanged.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value - battleMsg.Value * m_dmgRatio);
    }
}
