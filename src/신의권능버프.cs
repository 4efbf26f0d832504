/*
 * Timed buff that adds Ratio2 to move speed and Ratio10 to the STAT dodge value, then refreshes
 * move speed. OnEnd subtracts the same params and refreshes again.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 신의권능버프 : RedBuffScript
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
		Receiver.Status.Add(StatusType.ABILITY, ValueType.MOVE_SPD, RedParam[Param.Ratio2], true);
		// OnEnd must subtract from this same STAT category for the values to cancel.
		Receiver.Status.Add(StatusType.STAT, ValueType.DODGE, RedParam[Param.Ratio10], true);
		// Move speed is reapplied after the status change, both here and in OnEnd.
		ActorScript.ApplyMoveSpd(Receiver);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.ABILITY, ValueType.MOVE_SPD, -RedParam[Param.Ratio2], true);
		Receiver.Status.Add(StatusType.STAT, ValueType.DODGE, -RedParam[Param.Ratio10], true);
		ActorScript.ApplyMoveSpd(Receiver);
	}
	
	public override void OnReset()
	{
	}
}
