/*
 * Trigger that does nothing on enter or repeat and acts only when a visitor is destroyed. The
 * damage ratio, rage amount and abnormal are cached in OnBegin. OnDestroy then hits a living
 * visitor for gun-attribute ratio damage with that abnormal, pushes it when the trigger has a move
 * distance, and subtracts rage.
 */
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class 황충폭발탄 : RedTriggerScript
{
    private int m_dmgRatio;
    private int m_rage;
    private Abnormal m_abnormal;

    public override int MaxVisitorCount { get{return Trigger.MaxVisitorCount;} }

    public override void OnStart()
    {
    }

    public override void OnBegin()
    {
        m_dmgRatio = RedParam[Param.i];
        m_rage = RedParam[Param.d];
        // The cached abnormal is passed into the hit in OnDestroy along with Params.
        m_abnormal = GetAbnormal(RedParam, Trigger.Abnormal);
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnter(GameObject visitor)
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
        var target = visitor.GetComponent<RedCharacter>();
        // A dead visitor gets no hit, no push and no rage change.
        if (IsDead(target))
            return;

        Hit(Sender, target, ValueType.Ratio, m_dmgRatio, AtkAttribute.Gun, m_abnormal, Params);
        // A MoveDistance of 0 skips the push entirely.
        if (Trigger.MoveDistance != 0)
            CreateMoveEvent(target, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
        // Rage is lowered by adding the negated param value.
        target.AddRage(-m_rage);
    } 
}
