/*
 * This buffs the sender with the trigger's FBuff as soon as the trigger begins. When the trigger
 * finishes moving, it hits a living receiver physically and optionally moves it and applies the
 * EBuff.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Red;

public class TTSkillHitSelfBuff : RedTargetTriggerScript
{
    public TTSkillHitSelfBuff()
	{
	}

    public override void OnBegin()
	{
		// The self buff runs in OnBegin, so it is applied whether or not any receiver is later
		// hit.
		ActorScript.Buff(Sender,Sender,Trigger.FBuff,RedParam);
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
