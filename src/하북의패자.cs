/*
 * While active, adds Arng to the receiver's Morale as a ratio and raises the damage of its attacks
 * on stunned targets by Value/1000. OnEnd subtracts the same Arng and stops observing.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 하북의패자 : RedBuffScript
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
		Receiver.Status.Add(StatusType.Morale, ValueType.Ratio, RedParam[Param.Arng]);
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
		Receiver.Status.Add(StatusType.Morale, ValueType.Ratio, -RedParam[Param.Arng]);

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

		// With Value 150 the ratio is 0.15, so a 300-damage hit becomes 345.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
