/*
 * Gives each hit the receiver deals to a burning target a Value24 percent chance to spawn a
 * trigger aimed at that target. The chance is read once in OnBegin, and OnEnd drops the
 * subscription to outgoing battle messages.
 */
using System;
using UnityEngine;

public class 화염지배 : RedBuffScript
{
	private int m_probability;

	public override short ParamType
	{
		get { return 0; }
	}

	public 화염지배()
	{
	}

	public override float GetLifeTime()
	{
		return 0f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		m_probability = RedParam[Param.Value24];

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, int.MaxValue);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.Receiver.HasAbnormal(Abnormal.Burn))
			return;

		// Integer Range(0, 100) yields 0 to 99, so Value24 = 25 fires on rolls 0 to 24.
		int probability = UnityEngine.Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		ActorScript.CreateTrigger("AsuraPT3", RedParam, Receiver, battleMsg.Receiver, Vector3.up);
	}
}
