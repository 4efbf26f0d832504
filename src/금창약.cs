/*
 * Timed buff that heals the receiver's current HP by Ratio4 on start. It raises dodge by Ratio10
 * for its LifeTime, given in milliseconds.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 금창약 : RedBuffScript
{
	private int m_dodgeRatio;

	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return Property.LifeTime / 1000f;
	}

	public override float GetRepeatTime()
	{
		return 0;
	}

	public override void OnBegin()
	{
		ActorScript.Heal(Sender, Receiver, ValueType.CUR_HP, RedParam[Param.Ratio4], Abnormal.NONE, RedParam);
		// Stored so OnEnd subtracts exactly the amount that was added.
		m_dodgeRatio = RedParam[Param.Ratio10];
		Receiver.Status.Add(StatusType.ABILITY, ValueType.DODGE, m_dodgeRatio, true);
	}

	public override void OnRepeat() 
	{
	}

	public override void OnUpdate() 
	{
	}

	public override void OnEnd()
	{
		// Reverses the dodge change made in OnBegin.
		Receiver.Status.Add(StatusType.ABILITY, ValueType.DODGE, -m_dodgeRatio, true);
	}

	public override void OnReset()
	{
	}
}
