/*
 * Area trigger that pulls each visitor toward the trigger's position on every repeat. When it
 * ends, it spawns a "GanningAT2" trigger from the Sender. OnBegin stores Param.H and the abnormal
 * in fields, and the visitor limit comes from the trigger data.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 무신폭주 : RedTriggerScript
{
    private int m_ratio;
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
        m_ratio = RedParam[Param.H];
        m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        //역장 생성.
        ActorScript.CreateTrigger("GanningAT2", RedParam, Sender, null, Vector3.up);
    }

    public override void OnEnter(GameObject visitor)
    {
    }

    public override void OnLeave(GameObject visitor)
    {
    }

    public override void OnRepeat(GameObject visitor)
    {
        RedCharacter recver = visitor.GetComponent<RedCharacter>();
        // Visitors that are not characters are ignored.
        if (null == recver)
            return;

        Vector3 vAttacker = Vector3.zero;
        Vector3 vDefender = Vector3.zero;
        vAttacker = Trigger.transform.position;
        vDefender = recver.transform.position;
        // Heights are set to zero so the pull stays on the ground plane and a height gap does not
        // shorten the horizontal step.
        vAttacker.y = 0.0f;
        vDefender.y = 0.0f;

        Vector3 vDir = Vector3.Normalize(vAttacker - vDefender);
        // The direction is normalised before scaling, so visitors 5 units away and 1 unit away
        // both move 0.15 units per repeat.
        vDir *= 0.15f;

        recver.MoveController.AddMoveOffset(vDir);
    }

    public override void OnDestroy(GameObject visitor)
    {
    }
}
