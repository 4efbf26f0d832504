/*
 * Targeted trigger effect that acts once its movement finishes. It drains Value2 rage from the
 * receiver and hits it with ratio Value8 and the table's abnormals, then may push it and apply the
 * buff named in EBuff.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 위압 효과
public class 위압효과 : RedTargetTriggerScript
{
	public override void OnBegin() {}
	public override void OnEnd() {}
	public override void OnUpdate() {}
	public override void OnDoneMove()
	{
		Receiver.AddRage(-RedParam[Param.Value2]);
		Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
		ActorScript.Hit(Sender, Receiver, ValueType.HP, RedParam[Param.Value8], AtkAttribute.Pressure, abnormal, RedParam);
		// A MoveDistance of zero skips the push, and an empty EBuff skips the buff.
		if(0 != Trigger.MoveDistance)
		{
			ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0f);
		}

		if(!string.IsNullOrEmpty(Trigger.EBuff))
		{
			ActorScript.Buff(Sender, Receiver, Trigger.EBuff, RedParam);
		}
	}
}
