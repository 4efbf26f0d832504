/*
 * A skill that is ready when its target is within Property.range. Begin records the target's
 * position, or the actor's own when there is no target. The coroutine then spawns Property.trig
 * three times at that saved position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

public class 관은병운석낙하 : RedSkillScript
{
    Vector3 m_position = Vector3.zero;

    public override Skill.Condition GetCondition()
    {
        return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.ACT_READY : Skill.Condition.NOT_READY;
    }

    public override Skill.Condition GetAICondition()
    {
        return GetCondition();
    }

    public override void Begin()
    {
        // The position is captured once in Begin, so all three triggers use where the target stood
        // at cast time, even if it moves.
        m_position = null != Actor.Target ? Actor.Target.transform.position : Actor.transform.position;
    }

    public override void Update()
    {
    }

    public override void End()
    {
    }

    public override IEnumerator<Suspender> Coroutine()
    {
        // The triggers come after 0.4, 0.6 and 0.8 in total from the coroutine's start.
        yield return Suspender.Do(0.4f);
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, m_position);
        yield return Suspender.Do(0.2f);
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, m_position);
        yield return Suspender.Do(0.2f);
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, m_position);
        yield break;
    }

}
