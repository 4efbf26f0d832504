/*
 * Timed buff. On start it heals the receiver's current HP by Ratio4, calls BuffManager.Remove on
 * the Debuff kind with argument 2, and adds Ratio8 to N_HIT_RATE until it ends.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;

public class 책략 : RedBuffScript
{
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
		// The heal comes before the debuff removal and the hit-rate bonus.
		ActorScript.Heal(Sender, Receiver, ValueType.CUR_HP, RedParam[Param.Ratio4], Abnormal.NONE, RedParam);
		Receiver.BuffManager.Remove(BuffTable.Kind.Debuff, 2);
		Receiver.Status.Add(StatusType.ABILITY, ValueType.N_HIT_RATE, RedParam[Param.Ratio8], true);
	}

	public override void OnRepeat() 
	{
	}

	public override void OnUpdate() 
	{
	}

	public override void OnEnd()
	{
		// Subtracts the same Ratio8 added on begin.
		Receiver.Status.Add(StatusType.ABILITY, ValueType.N_HIT_RATE, -RedParam[Param.Ratio8], true);
	}

	public override void OnReset()
	{
	}
}
