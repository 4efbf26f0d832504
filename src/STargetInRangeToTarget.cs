/*
 * A skill that succeeds only while the actor's current target is within range, caching the target
 * in that case alone. The coroutine replaces a dead target with the current one or the nearest
 * enemy, then creates the trigger at the target's world position.
 */
using System.Collections.Generic;
using Shared;
using SharedEngine;
using SharedEngine.States;
using Target = SharedEngine.Target;

/// <summary>
/// 범위 내 타겟팅 적 존재 
/// </summary>
public class STargetInRangeToTarget : RedSkillScript
{
    private RedCharacter m_target;

    public STargetInRangeToTarget()
    {
    }

    public override Skill.Condition GetCondition()
    {
        if (Actor.IsTargetInRange(Property.range))
        {
            // Unlike STargetInRange, the target is stored only on success.
            m_target = Actor.Target;
            return Skill.Condition.SUCCEEDED;
        }

        return Skill.Condition.CANCELABLED;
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
        if (m_target.IsDead())
        {
            // The current target is preferred if it is alive; otherwise the nearest enemy in range
            // is chosen by distance.
            m_target = !Actor.Target.IsDead() ? Actor.Target : Actor.FindEnemy(Property.range, Target.SortType.DISTANCE, true, 1);
        }

        if (!m_target.IsDead())
        {
            // The trigger is placed at the target's world position instead of an upward offset.
            ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, m_target.transform.position);
        }

        yield break;
    }
}
