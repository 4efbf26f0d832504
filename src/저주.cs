/*
 * Area trigger that acts on each visitor as it enters. The visitor loses Param.C rage, takes a
 * magic hit of Param.H with the configured abnormal from the Sender, and is moved by the trigger's
 * move settings when MoveDistance is nonzero.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 저주 : RedTriggerScript
{
    private int m_rage;
    private int m_dmgRatio;
    private Abnormal m_abnormal;

    public override int MaxVisitorCount
    {
        get { return Trigger.MaxVisitorCount; }
    }

    public override void OnStart()
    {
    }

    public override void OnBegin()
    {
        // These values are read once in OnBegin, so OnEnter uses them as they stood when the
        // trigger began.
        m_rage = RedParam[Param.C];
        m_dmgRatio = RedParam[Param.H];
        m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
    }

    public override void OnEnter(GameObject visitor)
    {
        RedCharacter recver = visitor.GetComponent<RedCharacter>();

        recver.AddRage(-m_rage);

        ActorScript.Hit(Sender, recver, ValueType.A, m_dmgRatio, AtkAttribute.MAGIC_ATK, m_abnormal, RedParam);

        // A MoveDistance of 0 means the visitor is not moved.
        if (0 != Trigger.MoveDistance)
            ActorScript.CreateMoveEvent(recver, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
    }

    public override void OnUpdate()
    {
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
