/*
 * Skill that picks a friend in range sorted by PERCENT_MILLI_MANA_RATIO and succeeds only when
 * that friend's rage is not at its maximum. The coroutine then creates the Property.trig trigger
 * from the Sender onto the target cached by GetCondition, without searching again.
 */
using BuffTable;
using SharedEngine;
using System.Collections.Generic;
using UnityEngine;

public class 활력의물 : RedSkillScript
{
    private RedCharacter m_target = null;

    public 활력의물()
    {
    }

    public override Skill.Condition GetCondition()
    {
        m_target = ActorScript.FindFriend(Sender, Property.range, Target.SortType.PERCENT_MILLI_MANA_RATIO, Sender.transform.position);
        return false == m_target.Status.IsMaxRage ? Skill.Condition.SUCCESS : Skill.Condition.FAIL;
    }

    public override Skill.Condition GetAICondition()
    {
        return GetCondition();
    }

    public override void Begin()
    {
    }

    public override void Update()
    {
    }

    public override void End()
    {
    }

    public override IEnumerator<Suspender> Coroutine()
    {
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
        yield break;
    }
}
