/*
 * Timed shield buff whose capacity is Value9 per mille of the sender's HP status value. It absorbs
 * attacks the receiver takes until the shield is spent, and a trigger is spawned on the receiver
 * when the buff ends.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 장군의 가호
public class 장군의가호 : RedBuffScript
{
	int m_shield;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return Property.LifeTime / 1000f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		int maxHP = Sender.Status.GetValue(StatusType.Status, ValueType.HP);
		// Example: HP 2000 and a Value9 of 150 give a 300 point shield.
		m_shield = Mathf.RoundToInt(maxHP * (RedParam[Param.Value9] / 1000f));

		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 3);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);

		ActorScript.CreateTrigger("PigkingPT32", RedParam, Receiver, null, Vector3.up);
	}
	public override void OnReset() {}

	void OnBattle(BattleMsg battleMsg)
	{
		if(BattleMsgType.Attack != battleMsg.MsgType)
			return;

		// An attack of 120 against a 300 shield leaves 180 and deals zero. An attack of 400
		// against 180 passes 220 through and removes the buff.
		if(m_shield >= battleMsg.Value)
		{
			m_shield -= battleMsg.Value;
			battleMsg.Value = 0;
		}
		else
		{
			battleMsg.Value -= m_shield;
			m_shield = 0;
			Receiver.RemoveBuff(Property.name);
		}
	}
}
