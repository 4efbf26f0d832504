/*
 * When the projectile reaches its receiver, deals a Ratio-type hit of Value, applies the trigger's
 * optional move and buff, and then lowers the receiver's rage by ExkidNs.
 */
using UnityEngine;
using System;
using Shared;
using SharedEngine;

public class 충격탄트리거 : RedTargetTriggerScript
{
	public override void OnBegin()
	{
		
	}
	
	public override void OnEnd()
	{
		
	}
	
	public override void OnUpdate()
	{
		
	}
	
	public override void OnDoneMove()
	{
		int value = RedParam[Param.Value];
		Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
		ActorScript.Hit(Sender, Receiver, ValueType.Ratio, value, AtkAttribute.A8, abnormal, RedParam);
		
		// A MoveDistance of 0 means no move, and an empty EBuff means no buff.
		if (Trigger.MoveDistance != 0) {
			ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0);
		}
		
		if (!string.IsNullOrEmpty(Trigger.EBuff)) {
			ActorScript.Buff(Sender, Receiver, Trigger.EBuff, RedParam);
		}

		// The parameter is negated, so ExkidNs 20 lowers rage by 20.
		Receiver.AddRage(-RedParam[Param.ExkidNs]);
	}
}
