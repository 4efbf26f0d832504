/*
 * A skill that targets the enemy in range chosen by HP percent. The condition caches that enemy,
 * and the coroutine rechecks it before creating the trigger aimed at it.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.States;

/// <summary>
/// 범위 내 HP 비율이 가장 낮은 적 대상
/// </summary>
public class SEnemyInRangeMinHP : RedSkillScript
{
    /// <summary>
    /// Set by GetCondition and read by Coroutine, so the condition must run before the coroutine.
    /// </summary>
    private RedCharacter m_target;

    public SEnemyInRangeMinHP()
    {
    }

    public override Skill.Condition GetCondition()
    {
        // A null result cancels the skill; otherwise the enemy is cached for the coroutine.
        m_target = Sender.FindEnemy(Property.range, Target.SortType.HP_PERCENT, true, -1);
        return null != m_target ? Skill.Condition.SUCCEEDED : Skill.Condition.CANCELABLED;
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
        // The cached target can die between the condition check and the coroutine, so a new search
        // is made.
        if (m_target.IsDead())
        {
            m_target = Sender.FindEnemy(Property.range, Target.SortType.HP_PERCENT, true, -1);
        }

        if (!m_target.IsDead())
        {
            ActorScript.CreateTrigger(Property.trig, RedParam, Actor, m_target, Vector3.up);
        }

        yield break;
    }
}
