/*
 * Buff that watches received attacks. Once a hit would bring the receiver's HP to or below Value6
 * per mille of its max HP, it spawns a trigger and removes itself.
 */
using UnityEngine;
using SharedEngine;
using Shared;

 // 재투입
public class 재투입 : RedBuffScript
{
	float m_maxHPRatio;
	int m_hp;
	int m_prevMaxHP;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		// Value6 is per mille of the max HP; 250 means 25%.
		m_maxHPRatio = RedParam[Param.Value6] / 1000f;
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, int.MaxValue);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() 
	{
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);	
	}
	public override void OnReset() {}

	void OnBattle(BattleMsg battleMsg)
	{
		if(BattleMsgType.Attack != battleMsg.MsgType)
			return;

		// Zero-damage attacks are skipped.
		if(0 == battleMsg.Value)
			return;

		var maxHP = Receiver.Status.GetValue(StatusType.Status, ValueType.HP);
		// m_prevMaxHP starts at 0, so the threshold is computed on the first nonzero attack and
		// recomputed whenever max HP changes.
		if(m_prevMaxHP != maxHP)
		{
			m_prevMaxHP = maxHP;
			m_hp = Mathf.RoundToInt(m_prevMaxHP * m_maxHPRatio);
		}

		// Example: max HP 1000 at 250 per mille gives a threshold of 250. HP 400 taking 160 leaves
		// 240, which fires the trigger; the attack's damage itself is not changed.
		if(m_hp >= (Receiver.Status.HP - battleMsg.Value))
		{
			ActorScript.CreateTrigger("ZhoutaiPT2", RedParam, Receiver, Receiver, Vector3.up);
			Receiver.RemoveBuff(Property.name);
		}
	}
}
