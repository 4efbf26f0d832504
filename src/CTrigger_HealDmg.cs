/*
 * When the trigger finishes moving, a living receiver whose tag relation to the sender is EQUAL is
 * healed by Param7. Any other receiver is hit for Param8 nature damage with the configured
 * abnormal, and is moved if MoveDistance is nonzero.
 */
using UnityEngine;
using SharedEngine;

public class 흑과백트리거 : RedTargetTriggerScript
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
        // A receiver that is null, or died before the move finished, gets neither heal nor hit.
        if (null == Receiver || Receiver.IsDead()) return;
        Relation relation = RelationMatrix.Instance.GetRelation(Sender.tag, Receiver.tag);
        if (relation == Relation.EQUAL)
        {
            ActorScript.Heal(Sender, Receiver, ValueType.AtkPower, RedParam[Param.Param7], Abnormal.None, RedParam);           
        }
        else
        {
            Abnormal abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
            ActorScript.Hit(Sender, Receiver, ValueType.AtkPower, RedParam[Param.Param8], AtkAttribute.Nature, abnormal, RedParam);
            if (0 != Trigger.MoveDistance)
            {
                ActorScript.CreateMoveEvent(Receiver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
            }
        }
    }
}
