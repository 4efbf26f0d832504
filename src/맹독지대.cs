/*
 * Skill that, once the actor's current target is in range, delivers six timed hits to it: five of
 * the configured trigger carrying only ifValue8, then a fixed-name trigger with the full RedParam.
 * A dead target is replaced once after the first wait, and each hit is skipped if the target is
 * dead at that moment.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using static ActorScript;

public class 맹독지대 : RedSkillScript {
    //------------------------------------------------------------------------
    RedCharacter m_target;

    //------------------------------------------------------------------------
    public 맹독지대() {
    }

    public override Skill.Condition GetCondition() {

        if(ActorScript.IsTargetInRange(Actor, Property.range)) {
            // Remembered here because Coroutine runs later and reads this target, not the live
            // Actor.Target.
            m_target = Actor.Target;
            return Skill.Condition.Use;
        }

        return Skill.Condition.OutOfTarget;
    }

    public override Skill.Condition GetAICondition() {
        return GetCondition();
    }

    public override void Begin() {
    }

    public override void Update() {
    }

    public override void End() {
    }

    public override IEnumerator<Suspender> Coroutine() {
        yield return Suspender.Do(0.53f);

        if(IsDead(m_target)) {
            // Falls back to the actor's live target if it is alive, otherwise the lowest-HP enemy
            // in range.
            m_target = IsDead(Actor.Target) ? ActorScript.FindEnemy(Actor, Property.range, Target.SortType.HpLowest, true, 1) : Actor.Target;
        }

        // A fresh parameter set carries only ifValue8, so the first five triggers see none of the
        // skill's other values.
        var redParam = new RedParam();
        redParam[Param.ifValue8] = RedParam[Param.ifValue8];

        if(!IsDead(m_target)) {
            CreateTrigger(Property.trig, redParam, Sender, m_target, Vector3.up);
        }

        yield return Suspender.Do(0.23f);

        if(!IsDead(m_target)) {
            CreateTrigger(Property.trig, redParam, Sender, m_target, Vector3.up);
        }

        yield return Suspender.Do(0.24f);

        if(!IsDead(m_target)) {
            CreateTrigger(Property.trig, redParam, Sender, m_target, Vector3.up);
        }

        yield return Suspender.Do(0.21f);

        if(!IsDead(m_target)) {
            CreateTrigger(Property.trig, redParam, Sender, m_target, Vector3.up);
        }

        yield return Suspender.Do(0.25f);

        if(!IsDead(m_target)) {
            CreateTrigger(Property.trig, redParam, Sender, m_target, Vector3.up);
        }

        yield return Suspender.Do(0.28f);

        if(!IsDead(m_target)) {
            CreateTrigger("TaishiciAT2", RedParam, Sender, m_target, Vector3.up);
        }
    }

}
