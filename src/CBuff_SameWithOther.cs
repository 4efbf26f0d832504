/*
 * A skill that is ready whenever an enemy is within Property.range. Its coroutine spawns
 * Property.trig at the sender and starts a forward move event on the sender, without any wait in
 * between.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

public class 동탁대시어택 : RedSkillScript
{
    public override Skill.Condition GetCondition()
    {
        return ActorScript.IsEnemyInRange(Actor, Property.range) ? Skill.Condition.ACT_READY : Skill.Condition.NOT_READY;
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
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, Vector3.up);
        ActorScript.CreateMoveEvent(Sender, Vector3.forward, 7f, 0.9f, 0f);
        // No suspension occurs, so the trigger and the move are both issued in the coroutine's
        // first step.
        yield break;
    }
}
