/*
 * Buff that watches damage the receiver takes and, on a hit that would leave its HP at or below
 * ifValue6 thousandths of max HP, removes itself and spawns a fixed-name trigger on the receiver.
 */
using UnityEngine;

public class 임전무퇴 : RedBuffScript {
    //------------------------------------------------------------------------
    float m_hpRatio;
	int m_prevMaxHP;
	int m_hp;

    //------------------------------------------------------------------------
    public 임전무퇴() {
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
        //임계 체력 비율
        m_hpRatio = RedParam[Param.ifValue6] * 0.001f;

		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true);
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
		if (battleMsg.MsgType != BattleMsgType.Damage)
			return;

		int maxHP = Receiver.Status.GetValue(StatusType.Max, ValueType.HP);
		// The threshold is recomputed only when max HP changes; m_prevMaxHP starts at 0, so the
		// first damage message computes it whenever max HP is nonzero.
		if (m_prevMaxHP != maxHP)
		{
			m_prevMaxHP = maxHP;
			m_hp = Mathf.RoundToInt(maxHP * m_hpRatio);
		}

		// E.g. max HP 2000 and ratio 0.3 give a threshold of 600; at 700 HP a 100 hit fires the
		// effect, a 99 hit does not.
		if (m_hp < Receiver.Status.HP - battleMsg.Value)
			return;

		Receiver.RemoveBuff(Property.name);

		//문턱 넘었을 시 발동 트리거
		ActorScript.CreateTrigger("HuanggaiPT2", RedParam, Receiver, Receiver, Vector3.up);
	}

}
