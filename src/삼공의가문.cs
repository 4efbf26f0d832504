/*
 * While active, raises the receiver's attack speed by Gongkspd percent and increases the damage of
 * its attacks on burning targets by Value/1000. ApplyAtkSpd follows each status change so the
 * adjusted value is put into effect, and OnEnd reverses both the status change and the observer.
 */
using Shared;
using SharedEngine;
using System;
using UnityEngine;

public class 삼공의가문 : RedBuffScript
{
	float _dmgRatio;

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
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Percent, RedParam[Param.Gongkspd]);
		ActorScript.ApplyAtkSpd(Receiver);

		_dmgRatio = RedParam[Param.Value] / 1000f;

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
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Percent, -RedParam[Param.Gongkspd]);
		ActorScript.ApplyAtkSpd(Receiver);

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

		// Value 100 gives 0.1, so a 55-damage hit becomes 60.5, which rounds to 60 because
		// RoundToInt rounds halves to even.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * _dmgRatio);
	}
}
