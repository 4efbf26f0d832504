/*
 * Timed shield buff that absorbs damage the receiver takes. On start the shield is sized as a
 * Ratio6 thousandths share of the sender's CUR_HP status value. The buff removes itself once a hit
 * exceeds what remains.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 자비 : RedBuffScript
{
	private int m_shield;
	
	public override short ParamType { get { return 0; } }
	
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
		int maxHp = Sender.Status.GetValue(StatusType.CUR, ValueType.CUR_HP);
		// For example, a value of 8000 with Ratio6 250 gives a shield of 2000.
		m_shield = Mathf.RoundToInt(maxHp * (RedParam[Param.Ratio6] / 1000f));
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
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		if(battleMsg.MsgType != BattleMsgType.DAMAGE)
		{
			return;
		}
		// Absorbs fully when the shield covers the hit. A 2000 shield against 500 damage leaves
		// 1500 of shield and 0 damage. A 2500 hit instead passes 500 through and the buff is
		// removed.
		if(m_shield >= battleMsg.Value)
		{
			m_shield -= battleMsg.Value;
			battleMsg.Value = 0;
		}
		else
		{
			battleMsg.Value -= m_shield;
			m_shield = 0;
			Receiver.RemoveBuff(Property.name);
		}
	}
}
