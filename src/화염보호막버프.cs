/*
 * Shield that absorbs incoming damage up to Value9 thousandths of the receiver's calculated
 * attack, an amount captured once in OnBegin. OnReset refills the shield to that captured amount
 * instead of recomputing it.
 */
using UnityEngine;

public class 화염보호막버프 : RedBuffScript
{
	private int m_currentShield;
	private int m_shield;

	public override short ParamType
	{
		get { return 0; }
	}

	public 화염보호막버프()
	{
	}

	public override float GetLifeTime()
	{
		return Property.LifeTime / 1000f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		var atk = Receiver.Status.GetValue(StatusType.Calc, ValueType.Atk);
		m_shield = Mathf.RoundToInt(atk * (RedParam[Param.Value9] / 1000f));
		m_currentShield = m_shield;

		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 3);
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
		m_currentShield = m_shield;
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		// A hit exactly equal to the remaining shield is fully absorbed without removing the buff.
		// With a shield of 100, a hit of 60 leaves 40, and a following hit of 50 passes 10 through
		// and removes the buff by name.
		if (battleMsg.Value <= m_currentShield)
		{
			m_currentShield -= battleMsg.Value;
			battleMsg.Value = 0;
		}
		else
		{
			battleMsg.Value -= m_currentShield;
			m_currentShield = 0;

			Receiver.RemoveBuff(Property.name);
		}
	}
}
