/*
 * A skill that is ready when an enemy is within Property.range. Its coroutine picks enemies in
 * random order and spawns Property.trig aimed at each one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

public class 혼돈의샷 : RedSkillScript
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
        RedCharacter[] enemies = ActorScript.FindEnemies(Sender, Property.range, Target.SortType.RANDOM, true, 2);
        // One trigger is spawned per returned enemy; an empty array spawns none.
        foreach (RedCharacter enemy in enemies)
        {
            ActorScript.CreateTrigger(Property.trig, RedParam, Sender, enemy, Vector3.up);
        }
        yield break;
    }
}
