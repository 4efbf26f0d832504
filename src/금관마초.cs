/*
 * On start, raises the receiver's RCV_RATE stat by ApplyValue and adds ARTR_Value resistance to
 * four abnormal states. On end, it applies the exact negatives of the same parameters. Lifetime
 * and repeat time are 0. OnBegin and OnEnd must stay symmetric: listing a state in one and not the
 * other leaves a lasting resistance change.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 금관마초 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	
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
		Receiver.Status.Add(StatusType.STAT, ValueType.RCV_RATE, RedParam[Param.ApplyValue], true);
		
		// The same ARTR_Value applies to each of the four abnormals.
		int value = RedParam[Param.ARTR_Value];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보실명, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보화상, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보독, value);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.STAT, ValueType.RCV_RATE, -RedParam[Param.ApplyValue], true);
		
		// Read again here, so the removal matches the start only while RedParam is unchanged.
		int value = RedParam[Param.ARTR_Value];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보실명, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보화상, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보독, -value);
	}
	
	public override void OnReset()
	{
	}
}
