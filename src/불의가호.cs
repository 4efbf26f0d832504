/*
 * Watches the damage the receiver takes and answers each non-counter hit by spawning a trigger
 * aimed at the attacker. OnBegin subscribes OnBattle to incoming battle messages, and OnEnd
 * removes the subscription.
 */
using UnityEngine;

public class 불의가호 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 불의가호()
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

		// Hits flagged Counter are ignored, so a counter-attack does not itself provoke another
		// trigger.
		if (battleMsg.HasAtkAttribute(AtkAttribute.Counter))
			return;

		ActorScript.CreateTrigger("AsuraPT2", RedParam, Receiver, battleMsg.Sender, Vector3.up);
	}
}
