/*
 * Timed debuff that lowers the receiver's evasion ratio by ifValue13 and, through a
 * received-battle observer, raises damage the receiver takes by ifValue8 thousandths; OnEnd
 * restores evasion and removes the observer.
 */
using UnityEngine;

public class 목표지정 : RedBuffScript {
    //------------------------------------------------------------------------
    float m_dmgRatio;
    //------------------------------------------------------------------------
    public 목표지정() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return Property.LifeTime * 0.001f;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        // Stored as a fraction: ifValue8 = 250 gives 0.25.
        m_dmgRatio = RedParam[Param.ifValue8] * 0.001f;

        Receiver.Status.Add(StatusType.Option, ValueType.EvasionRatio, -RedParam[Param.ifValue13]);
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 1);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        Receiver.Status.Add(StatusType.Option, ValueType.EvasionRatio, RedParam[Param.ifValue13]);
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
    }

    public override void OnReset() {
        
    }


    private void OnBattle(BattleMsg battleMsg) {
		if (battleMsg.MsgType != BattleMsgType.Damage)
			return;

		// Adds the ratio on top of the hit and rounds to an integer, e.g. 120 damage at 0.25
		// becomes 150.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
    }
}
