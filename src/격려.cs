/*
 * Timed buff. On start it heals the receiver's current HP by Ratio4 from the sender and adds
 * Ratio11 to the TURN ability value. OnEnd subtracts the same amount, so the stat returns to its
 * prior value.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 격려 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime()
	{
		// LifeTime is in milliseconds, so 5000 gives 5 seconds.
		return Property.LifeTime / 1000f; 
	}
	
	public override float GetRepeatTime()
	{
		return 0;
	}
	
	public override void OnBegin()
	{
		ActorScript.Heal(Sender, Receiver, ValueType.CUR_HP, RedParam[Param.Ratio4], Abnormal.NONE, RedParam);
		Receiver.Status.Add(StatusType.ABILITY, ValueType.TURN, RedParam[Param.Ratio11], true);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.ABILITY, ValueType.TURN, -RedParam[Param.Ratio11], true);
	}
	
	public override void OnReset()
	{
	}
}
