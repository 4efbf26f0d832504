/*
 * While active, adds AketIg to the receiver's Morale as an absolute value and raises the damage of
 * its attacks on burning targets by Value/1000. OnEnd subtracts the same AketIg, so RedParam must
 * not change between the two calls.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 대도독 : RedBuffScript
{
	float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public override float GetLifeTime()
	{
		return 0;
	}

	public override float GetRepeatTime()
	{
		return 0;
	}

	public override void OnBegin()
	{
		m_dmgRatio = RedParam[Param.Value] / 1000f;
		Receiver.Status.Add(StatusType.Morale, ValueType.Absolute, RedParam[Param.AketIg]);

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.Morale, ValueType.Absolute, -RedParam[Param.AketIg]);

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
	}

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Attack)
			return;
		
		if (!battleMsg.Receiver.HasAbnormal(Abnormal.Burn))
			return;

		// For example, Value 300 gives 0.3, which turns a 200-damage hit into 260.
		// Mathf.RoundToInt rounds halves to the even number.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
