/*
 * Each time the receiver attacks a stunned character, creates a "LubuPT2" trigger that is owned by
 * and aimed at the receiver itself. Every qualifying attack makes a new trigger, so repeated hits
 * on a stunned target spawn one trigger each.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 여포연속공격 : RedBuffScript
{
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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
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

		ActorScript.CreateTrigger("LubuPT2", RedParam, Receiver, Receiver, Vector3.up);
	}
}
