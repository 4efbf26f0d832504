/*
 * Timed buff that heals the receiver's current HP by Ratio4 on start. It adds Ratio6 to physical
 * defense until it ends.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 내단복용 : RedBuffScript
{
	private int m_defRatio;
	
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
		// Stored so OnEnd subtracts the same defense amount that was added.
		m_defRatio = RedParam[Param.Ratio6];
		Receiver.Status.Add(StatusType.ABILITY, ValueType.PDEF, m_defRatio, true);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		// Reverses the physical defense change made in OnBegin.
		Receiver.Status.Add(StatusType.ABILITY, ValueType.PDEF, -m_defRatio, true);
	}
	
	public override void OnReset()
	{
	}
}
