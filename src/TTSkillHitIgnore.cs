/*
 * This runs the same sequence as the plain skill hit when the trigger finishes moving, except that
 * the attack carries the Direct flag together with Physics.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Red;

public class TTSkillHitIgnore : RedTargetTriggerScript
{
    public TTSkillHitIgnore()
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
		// The attributes are bit flags joined with |, so Hit receives Physics and Direct in one
		// value.
		ActorScript.Hit(Sender, Receiver, HitType.Normal, ratio, AtkAttribute.Physics | AtkAttribute.Direct, abnormal, RedParam);

        // A distance of zero creates no move event; any other value, including a negative one,
        // does.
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
