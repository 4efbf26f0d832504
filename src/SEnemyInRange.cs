/*
 * A skill that succeeds for both player and AI only while an enemy is within the property's range.
 * It then creates the property's trigger once, with the actor as both source and target.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.States;

/// <summary>
/// 범위 내 적 존재 
/// </summary>
public class SEnemyInRange : RedSkillScript
{
    public SEnemyInRange()
    {
    }

    public override Skill.Condition GetCondition()
    {
        return Actor.IsEnemyInRange(Property.range)
            ? Skill.Condition.SUCCEEDED
            : Skill.Condition.CANCELABLED;
    }

    public override Skill.Condition GetAICondition()
    {
        // AI use applies the same range check as the player condition.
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
        ActorScript.CreateTrigger(Property.trig, RedParam, Actor, Actor, Vector3.up);
        yield break;
    }
}
