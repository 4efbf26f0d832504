/*
 * While active, adds SehtmenL to the receiver's Morale as a rate and raises the damage of its
 * attacks on stunned targets by Value/1000. OnEnd subtracts the same amount and removes the
 * observer.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 무아지경 : RedBuffScript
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
		Receiver.Status.Add(StatusType.Morale, ValueType.Rate, RedParam[Param.SehtmenL]);
		m_dmgRatio = RedParam[Param.Value] / 1000f;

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
		Receiver.Status.Add(StatusType.Morale, ValueType.Rate, -RedParam[Param.SehtmenL]);

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
	}

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Attack)
			return;

		if (!battleMsg.Receiver.HasAbnormal(Abnormal.Stun))
			return;

		// Value 250 gives 0.25, so a 400-damage hit becomes 500; a negative Value would lower the
		// hit instead.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
