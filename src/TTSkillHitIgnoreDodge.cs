/*
 * Once the trigger finishes moving, this applies one physical hit flagged IgnoreDodge to a living
 * receiver. It then optionally moves the receiver and applies the trigger's EBuff, in that order.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Red;

public class TTSkillHitIgnoreDodge : RedTargetTriggerScript
{
    public TTSkillHitIgnoreDodge()
	{
	}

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
        if (null == Receiver || Receiver.IsDead())
        {
            return;
        }
        
		int ratio = RedParam[Param.Ratio];
        Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
        // The ratio and abnormal are read from RedParam on every call rather than cached in
        // OnBegin.
        ActorScript.Hit(Sender, Receiver, HitType.Normal, ratio, AtkAttribute.IgnoreDodge | AtkAttribute.Physics, abnormal, RedParam);

        if (Trigger.MoveDistance != 0)
        {
            ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
        }
        // A null or empty EBuff name skips the buff.
        if (!string.IsNullOrEmpty(Trigger.EBuff))
        {
            ActorScript.Buff(Sender, Receiver, Trigger.EBuff, RedParam);
        }
	}
}
