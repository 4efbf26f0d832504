/*
 * A skill whose player condition always succeeds but whose AI condition succeeds only while an
 * enemy is within the property's range. Its coroutine creates the property's trigger once, with
 * the actor as both source and target, and then ends.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.States;

/// <summary>
/// 범위 내 적 존재 
/// </summary>
public class SAIEnemyInRange : RedSkillScript
{
    public SAIEnemyInRange()
    {
    }

    public override Skill.Condition GetCondition()
    {
        return Skill.Condition.SUCCEEDED;
    }

    public override Skill.Condition GetAICondition()
    {
        // Returns CANCELABLED when no enemy is within range.
        return Actor.IsEnemyInRange(Property.range)
            ? Skill.Condition.SUCCEEDED
            : Skill.Condition.CANCELABLED;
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
