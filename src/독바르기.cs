/*
 * Gives each normal attack the receiver deals a Value24 percent chance to spawn a trigger at the
 * struck target's position. The chance is read once in OnBegin and kept until OnEnd unsubscribes
 * OnBattle from outgoing battle messages.
 */
using System;
using UnityEngine;

public class 독바르기 : RedBuffScript
{
	private int m_probability;

	public override short ParamType
	{
		get { return 0; }
	}

	public 독바르기()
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

		if (false == battleMsg.HasAtkAttribute(AtkAttribute.Normal))
			return;

		// Integer Range(0, 100) yields 0 to 99, so Value24 = 30 fires on rolls 0 to 29, 0 never
		// fires, and 100 or more always does.
		int probability = UnityEngine.Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		ActorScript.CreateTrigger("SunquanPT2", RedParam, Receiver, battleMsg.Receiver, battleMsg.Receiver.transform.position);
	}
}
