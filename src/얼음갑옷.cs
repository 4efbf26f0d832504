/*
 * Answers each nonzero, non-counter hit the receiver takes by spawning a trigger aimed at the
 * attacker. OnBegin also resolves an abnormal from RedParam into m_abnormal, and OnEnd removes the
 * OnBattle subscription to incoming battle messages.
 */
using UnityEngine;

public class 얼음갑옷 : RedBuffScript
{
	private Abnormal m_abnormal;

	public override short ParamType
	{
		get { return 0; }
	}

	public 얼음갑옷()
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
		m_abnormal = ActorScript.GetAbnormal(RedParam, string.Empty);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, int.MaxValue);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		// Zero-damage hits produce no trigger, and counter hits are skipped below so that a
		// counter does not provoke another response.
		if (0 == battleMsg.Value)
			return;

		if (battleMsg.HasAtkAttribute(AtkAttribute.Counter))
			return;

		ActorScript.CreateTrigger("YanliangPT2", RedParam, Receiver, battleMsg.Sender, Vector3.up);
	}
}
