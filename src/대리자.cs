/*
 * On start, raises the receiver's ATK_RATE stat by Value3 and adds ARTR_Value resistance to five
 * abnormal states, then undoes both on end. OnEnd reads the parameters again and negates them. The
 * removal therefore matches the addition only while RedParam holds the same values as at start.
 * Lifetime and repeat time are 0.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 대리자 : RedBuffScript
{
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

		int value = RedParam[Param.ARTR_Value];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중독, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보감전, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보은폐, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보혼란, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보질병, value);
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
		
		// Multiplying by -1 gives the negated resistance for each of the five states, so 30
		// becomes -30.
		int value = RedParam[Param.ARTR_Value] * -1;
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중독, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보감전, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보은폐, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보혼란, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보질병, value);
	}
	
	public override void OnReset()
	{
	}
}
