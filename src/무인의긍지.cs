/*
 * Buff that raises the receiver's result HP by ifValue1 and watches battles the receiver sends,
 * increasing its damage against bleeding targets by ifValue8 thousandths. OnEnd takes the HP back
 * and removes the observer.
 */
using UnityEngine;

public class 무인의긍지 : RedBuffScript {
    //------------------------------------------------------------------------
    float m_dmgRatio;
    //------------------------------------------------------------------------
    public 무인의긍지() {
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
        m_dmgRatio = RedParam[Param.ifValue8] * 0.001f;

        Receiver.Status.Add(StatusType.Result, ValueType.HP, RedParam[Param.ifValue1]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        Receiver.Status.Add(StatusType.Result, ValueType.HP, -RedParam[Param.ifValue1]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset() {
        
    }

    private void OnBattle(BattleMsg battleMsg) {
        // Only damage messages whose receiver has the bleed abnormal are changed; all other
        // messages pass through untouched.
        if(battleMsg.MsgType != BattleMsgType.Damage ||
           battleMsg.Receiver.HasAbnormal(Abnormal.bleed) == false)
            return;

        // E.g. ratio 0.1 and 85 damage: 85 + 8.5 = 93.5, which RoundToInt turns into 94.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
    }


}
