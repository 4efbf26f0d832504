/*
 * Skill that fires the Property.trig trigger at the nearest enemy in range. GetCondition finds and
 * caches the target, and the coroutine reuses it, searching again only if that target has died by
 * the time the skill runs.
 */
using BuffTable;
using SharedEngine;
using System.Collections.Generic;
using UnityEngine;

public class STriggerFarEnemy : RedSkillScript
{
    private RedCharacter m_target = null;

    public STriggerFarEnemy()
    {
    }

    public override Skill.Condition GetCondition()
    {
        m_target = ActorScript.FindEnemy(Actor, Property.range, Target.SortType.NEAR);

        // No enemy in range gives FAIL.
        return null == m_target ? Skill.Condition.FAIL : Skill.Condition.SUCCESS;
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
        if (ActorScript.IsDead(m_target))
            m_target = ActorScript.FindEnemy(Actor, Property.range, Target.SortType.NEAR);

        if (!ActorScript.IsDead(m_target))
            ActorScript.CreateTrigger(Property.trig, RedParam, Actor, m_target, m_target.transform.position);

        yield break;
    }
}
