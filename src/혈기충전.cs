/*
 * Increases each heal the receiver gets by HpAmr/1000 of its amount. It observes incoming battle
 * messages rather than outgoing ones, and OnEnd removes the observer.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 혈기충전 : RedBuffScript
{
	float m_ratio;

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
		m_ratio = RedParam[Param.HpAmr] / 1000f;

		ActorScript.ObserveRecvBattle(Receiver, OnHeal, true, 1);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, OnHeal, false);
	}

	public override void OnReset()
	{
	}

	void OnHeal(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Heal)
			return;

		// HpAmr 250 gives 0.25, which turns a 400-point heal into 500.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_ratio);
	}
}
