/*
 * Buffs each visitor as it enters. Visitors whose tag relation to the sender is EQUAL get
 * Trigger.FBuff, and all others get Trigger.EBuff, with the sender as caster in both cases.
 */
using SharedEngine;
using UnityEngine;

public class 축복과저주 : RedTriggerScript
{
    public override int MaxVisitorCount
    {
        get
        {
            return Trigger.MaxVisitorCount;
        }
    }

    public override void OnStart()
    {
    }

    public override void OnBegin()
    {
	}

    public override void OnUpdate()
    {

    }

    public override void OnEnter(GameObject visitor)
    {
        Relation relation = SharedEngine.RelationMatrix.Instance.GetRelation(Sender.tag, visitor.tag);
        // Any relation other than EQUAL, not only a hostile one, falls through to EBuff.
        if (relation == SharedEngine.Relation.EQUAL)
        {
            ActorScript.Buff(Sender, visitor, Trigger.FBuff, RedParam);
        }
        else
        {
            ActorScript.Buff(Sender, visitor, Trigger.EBuff, RedParam);
        }
    }

    public override void OnLeave(GameObject visitor)
    {
    }

    public override void OnRepeat(GameObject visitor)
    {
    }

    public override void OnEnd()
    {
    }

	public override void OnDestroy(GameObject visitor)
	{
    }
}
