/*
 * Enlarges damage the receiver deals to targets whose health ratio has fallen to or below a
 * threshold. Both ratios are read in thousandths once in OnBegin, and OnEnd only removes the
 * subscription because no stats were changed.
 */
using UnityEngine;

public class 약자공격 : RedBuffScript
{
	private float m_hpRatio;
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 약자공격()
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
		m_hpRatio = RedParam[Param.Value6] / 1000f;
		m_dmgRatio = RedParam[Param.Value8] / 1000f;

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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	public void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		// Equality still qualifies for the boost: with Value6 = 300, a target at exactly 0.3 gets
		// it and a target at 0.31 does not.
		if (battleMsg.Receiver.Status.HPRatio > m_hpRatio)
			return;

		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
