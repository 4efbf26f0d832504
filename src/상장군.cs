/*
 * Raises the receiver's ATK_RATE by Value3. It also raises damage the receiver sends by Ratio5
 * thousandths when the target has the 화상 abnormal. The sender-battle observer is added in OnBegin
 * and removed in OnEnd.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 상장군 : RedBuffScript
{
	private float m_dmgRatio;
	
	public override short ParamType { get { return 0; } }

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
		Receiver.Status.Add(StatusType.STAT, ValueType.ATK_RATE, RedParam[Param.Value3], true);
		m_dmgRatio = RedParam[Param.Ratio5] / 1000f;
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, (int)BattleMsgType.DAMAGE);
	}

	public override void OnRepeat() 
	{
	}

	public override void OnUpdate() 
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.STAT, ValueType.ATK_RATE, -RedParam[Param.Value3], true);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		// Damage against targets without 화상 is left unchanged.
		if(battleMsg.MsgType != BattleMsgType.DAMAGE || !battleMsg.Receiver.HasAbnormal(Abnormal.화상))
		{
			return;
		}
		
		// Adds the share of the original value and rounds. For example, 1000 damage with Ratio5
		// 250 (0.25) becomes 1250.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
