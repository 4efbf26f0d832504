/*
 * Buff that raises the receiver's Run stat by Value15 and boosts its attacks on targets carrying
 * Venom by the per mille ratio Value8. OnBegin subscribes OnBattle as a sender observer, and OnEnd
 * removes both the stat and the observer.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 이민족의 힘
public class 이민족의힘 : RedBuffScript
{
	float m_dmgRatio;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		Receiver.Status.Add(StatusType.Atk, ValueType.Run, RedParam[Param.Value15]);
		m_dmgRatio = RedParam[Param.Value8] / 1000f;

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() 
	{
		Receiver.Status.Add(StatusType.Atk, ValueType.Run, -RedParam[Param.Value15]);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}
	public override void OnReset() {}

	void OnBattle(BattleMsg battleMsg)
	{
		if(BattleMsgType.Attack != battleMsg.MsgType || !battleMsg.Receiver.HasAbnormal(Abnormal.Venom))
			return;

		// With a Value8 of 200, a 50 damage hit becomes 60.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));
	}
}
