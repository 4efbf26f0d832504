/*
 * Raises the damage of every third consecutive A4 attack the receiver lands on the same target by
 * Value/1000 of that hit. Switching to another target restarts the count.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 낙인 : RedBuffScript
{
	float m_dmgRatio;
	RedCharacter m_prevTarget;
	CryptoInt m_count = new CryptoInt(0);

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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
	}

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Attack)
			return;

		if (!battleMsg.HasAtkAttribute(AtkAttribute.A4))
			return;

		// A new target counts as the first hit and gets no bonus. After that the bonus lands on
		// hits 3, 6, 9 and so on, because the reset to 0 below means three more hits are needed.
		if (m_prevTarget != battleMsg.Receiver) {
			m_prevTarget = battleMsg.Receiver;
			m_count.Data = 1;
			return;
		}

		++m_count.Data;
		if (m_count.Data < 3)
			return;

		m_count.Data = 0;

		// With Value 500 the ratio is 0.5, so a hit of 120 becomes 180.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
