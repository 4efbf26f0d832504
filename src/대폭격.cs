/*
 * Raises the receiver's move stat by MoveCount for the property's lifetime, and OnEnd subtracts
 * the same amount.
 */
using UnityEngine;
using SharedEngine.Game;

//기본 전술 카드
public class 대폭격 : RedBuffScript
{
    public override short ParamType { get { return 0; } }
    
	public override float GetLifeTime()
	{
		// LifeTime is stored in milliseconds, so 5000 becomes 5.0 seconds.
		return base.Property.LifeTime / 1000.0f;
    }

	public override float GetRepeatTime()
	{
		return 0.0f;
	}
	
	public override void OnBegin()
	{
		base.Receiver.Status.Add(StatusType.stat, ValueType.move, base.RedParam[Param.MoveCount], true);
	}
	
	public override void OnRepeat()
	{
	}
	
	public override void OnUpdate()
	{
		
	}
	
	public override void OnEnd()
	{
		base.Receiver.Status.Add(StatusType.stat, ValueType.move, -base.RedParam[Param.MoveCount], true);
	}
	
	public override void OnReset()
	{
		
	}
}
