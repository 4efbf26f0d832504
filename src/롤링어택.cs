/*
 * Timed buff that adds Ratio1 to the receiver's attack speed rate for LifeTime milliseconds and
 * takes it away on end.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 롤링어택 : RedBuffScript
{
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
		Receiver.Status.Add(StatusType.ABILITY, ValueType.ASPD_RATE, RedParam[Param.Ratio1], true);
		// Attack speed is reapplied right after each rate change so the actor picks up the new
		// value.
		ActorScript.ApplyAtkSpd(Receiver);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.ABILITY, ValueType.ASPD_RATE, -RedParam[Param.Ratio1], true);
		ActorScript.ApplyAtkSpd(Receiver);
	}
	
	public override void OnReset()
	{
	}
}
