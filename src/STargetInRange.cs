/*
 * A skill that succeeds while the actor's current target is within range. It caches that target
 * and, in the coroutine, falls back to another living enemy if the cached one died, then creates
 * the trigger from Sender toward it.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.States;
using Target = SharedEngine.Target;

/// <summary>
/// 범위 내 적 존재 
/// </summary>
public class STargetInRange : RedSkillScript
{
    /// <summary>
    /// Filled by GetCondition and used by Coroutine.
    /// </summary>
    private RedCharacter m_target;

    public STargetInRange()
    {
    }

    public override Skill.Condition GetCondition()
    {
        // The current target is cached even when the range check fails.
        m_target = Actor.Target;
        return Actor.IsTargetInRange(Property.range)
            ? Skill.Condition.SUCCEEDED
            : Skill.Condition.CANCELABLED;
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
            // The trigger's source here is Sender, not Actor.
            ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
        }

        yield break;
    }
}
