/*
 * A skill that is ready when an enemy is within Property.range. Its coroutine plays an effect on
 * the sender and then spawns three named triggers in sequence at fixed delays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

public class 청룡참 : RedSkillScript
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
        // The waits add up: the effect comes after 0.3, and the three triggers after 0.7, 1.0 and
        // 1.4 in total from the coroutine's start.
        yield return Suspender.Do(0.3f);
        ActorScript.PlayFX(Sender, "fx_hr_guanyu_askill_01");
        yield return Suspender.Do(0.4f);
        ActorScript.CreateTrigger("GuanyuAT1", RedParam, Sender, null, Vector3.up);
        yield return Suspender.Do(0.3f);
        ActorScript.CreateTrigger("GuanyuAT2", RedParam, Sender, null, Vector3.up);
        yield return Suspender.Do(0.4f);
        ActorScript.CreateTrigger("GuanyuAT3", RedParam, Sender, null, Vector3.up);
        yield break;
    }

}
