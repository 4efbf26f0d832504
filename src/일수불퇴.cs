/*
 * Buff that raises the receiver's result critical ratio by ifValue3 and boosts damage it deals to
 * targets with the fear abnormal by ifValue8 thousandths, via an observer on battles it sends.
 * OnEnd reverses the critical ratio and removes the observer.
 */
using UnityEngine;

public class 일수불퇴 : RedBuffScript {
    //------------------------------------------------------------------------
    float m_dmgRatio;
    //------------------------------------------------------------------------
    public 일수불퇴() {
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

        Receiver.Status.Add(StatusType.Result, ValueType.CriticalRatio, RedParam[Param.ifValue3]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        Receiver.Status.Add(StatusType.Result, ValueType.CriticalRatio, -RedParam[Param.ifValue3]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset() {
        
    }

    private void OnBattle(BattleMsg battleMsg) {
		if (battleMsg.MsgType != BattleMsgType.Damage || !battleMsg.Receiver.HasAbnormal(Abnormal.fear))
			return;

		// E.g. ifValue8 = 300 gives a ratio of 0.3, so a 200 hit on a target with fear becomes
		// 260.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
