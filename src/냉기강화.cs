/*
 * Buff that raises the receiver's critical stat by Value16 and, while active, boosts its attacks
 * on slowed targets. OnBegin subscribes OnBattle as a sender observer, and OnEnd unsubscribes it
 * and removes the critical bonus.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 냉기강화
public class 냉기강화 : RedBuffScript
{
	float m_dmgRatio;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		// Value8 is per mille, so 500 becomes a ratio of 0.5.
		m_dmgRatio = RedParam[Param.Value8] / 1000f;
		Receiver.Status.Add(StatusType.AtkAdd, ValueType.Critical, RedParam[Param.Value16]);

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() 
	{
		Receiver.Status.Add(StatusType.AtkAdd, ValueType.Critical, -RedParam[Param.Value16]);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}
	public override void OnReset() {}

	public void OnBattle(BattleMsg battleMsg)
	{
		// Only attacks on a living target that carries Slow are boosted.
		if(BattleMsgType.Attack != battleMsg.MsgType || battleMsg.Receiver.IsDead() || !battleMsg.Receiver.HasAbnormal(Abnormal.Slow))
			return;

		// With a ratio of 0.5, a 100 damage attack becomes 150.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));
	}
}
