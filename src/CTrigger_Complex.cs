/*
 * When the trigger finishes moving, it hits a living receiver for Param8 attack-based nature
 * damage with the configured abnormal and may push it. It then gives the receiver EBuff and the
 * sender FBuff.
 */
using UnityEngine;
using SharedEngine;

public class 물아일체 : RedTargetTriggerScript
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
        if (null == Receiver || Receiver.IsDead()) return;
        int damage = RedParam[Param.Param8];
        Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
        ActorScript.Hit(Sender, Receiver, ValueType.AtkPower, damage, AtkAttribute.Nature, abnormal, RedParam);
        // A MoveDistance of zero skips the move event.
        if(0 != Trigger.MoveDistance)
        {
            ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
        }
        ActorScript.Buff(Sender, Receiver, Trigger.EBuff, RedParam);
        ActorScript.Buff(Sender, Sender, Trigger.FBuff, RedParam);
    }
}
