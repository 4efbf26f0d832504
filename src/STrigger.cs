/*
 * A skill whose condition always succeeds, for both player and AI. It creates the property's
 * trigger once with the actor as source and then ends.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.States;

public class STrigger : RedSkillScript
{
    public STrigger()
    {
    }

    public override Skill.Condition GetCondition()
    {
        return Skill.Condition.SUCCEEDED;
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
        // The target argument is null, so only the actor is passed in.
        ActorScript.CreateTrigger(Property.trig, RedParam, Actor, null, Vector3.up);
        yield break;
    }
}
