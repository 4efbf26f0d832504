/*
 * When the trigger finishes moving, this applies one physical hit from Sender to a living
 * Receiver. The ratio comes from RedParam and any abnormal is resolved by GetAbnormal. It then
 * optionally pushes the receiver and applies the trigger's EBuff.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Red;

public class TTSkillHit : RedTargetTriggerScript
{
    public TTSkillHit()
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
        // A missing or dead receiver gets no hit, no move and no buff.
        if (null == Receiver || Receiver.IsDead())
        {
            return;
        }

        int ratio = RedParam[Param.Ratio];
        Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
        ActorScript.Hit(Sender, Receiver, HitType.Normal, ratio, AtkAttribute.Physics, abnormal, RedParam);

        if (Trigger.MoveDistance != 0)
        {
            ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
        }
        if (!string.IsNullOrEmpty(Trigger.EBuff))
        {
            ActorScript.Buff(Sender, Receiver, Trigger.EBuff, RedParam);
        }
    }
}
