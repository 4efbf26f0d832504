/*
 * Target trigger that, on arrival, hits the Receiver for Param.H as a magic attack with the
 * configured abnormal. It then pushes the Receiver by the trigger's move settings and removes
 * Param.C rage from it.
 */
using BuffTable;
using SharedEngine;

public class 급소공격 : RedTargetTriggerScript
{
    public 급소공격()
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
        int value = RedParam[Param.H];
        int rageValue = RedParam[Param.C];
        Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);

        ActorScript.Hit(Sender, Receiver, ValueType.A, value, AtkAttribute.MAGIC_ATK, abnormal, RedParam);

        // A MoveDistance of 0 means no push.
        if (0 != Trigger.MoveDistance)
            ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);

        Receiver.AddRage(-rageValue);
    }
}
