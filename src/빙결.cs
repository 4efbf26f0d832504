/*
 * Buff that keeps one lethal attack from killing the receiver. It observes received attacks, and
 * when the damage would take HP to zero or below, it cuts the damage to leave 1 HP, spawns a
 * trigger and removes itself.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 달인의 지식
public class 빙결 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	int m_hp;

	public override void OnBegin() 
	{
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

		// Example: with HP 50, an 80 damage hit is cut to 49, leaving 1 HP. A 30 damage hit leaves
		// 20 HP and passes unchanged.
		if(0 < Receiver.Status.HP - battleMsg.Value) return;
		battleMsg.Value = Receiver.Status.HP - 1;
		ActorScript.CreateTrigger("DiaochanPT3", RedParam, Receiver, Receiver, Vector3.up);
		// Removing the buff by its own name makes the save apply once.
		Receiver.RemoveBuff(Property.name);
	}
}
