/*
 * Skill usable when the target is in range. It remembers that target and moves the sender toward
 * it in Begin. It then plays three effects over 0.7 s and creates the property trigger on the
 * remembered target. If that target has died, it uses the actor's current target, or else the
 * nearest enemy in range. After another 0.5 s it moves the sender 5 units along Vector3.back.
 */
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;
using System.Collections.Generic;

public class 폭격 : RedSkillScript
{
    private RedCharacter m_target;

    public override Skill.Condition GetCondition()
    {
        if (IsTargetInRange(Actor, Property.range))
        {
            // Captured only when the range check passes, so the coroutine aims at the target seen
            // at check time.
            m_target = Actor.Target;
            return Skill.Condition.Normal;
        }
        return Skill.Condition.Not;
    }

    public override Skill.Condition GetAICondition()
    {
        return this.GetCondition();
    }

    public override void Begin()
    {
        CreateMoveEventToTarget(Sender, Sender.Target, 0.2f, 0f, 0.1f, false);
    }

    public override void Update()
    {
    }

    public override void End()
    {
    }

    public override IEnumerator<Suspender> Coroutine()
    {
        yield return Suspender.Do(0.2f);
        PlayFX(Sender, "fx_hr_huangzhong_askill_01");
        yield return Suspender.Do(0.1f);
        PlayFX(Sender, "fx_hr_huangzhong_askill_02");
        yield return Suspender.Do(0.4f);
        PlayFX(Sender, "fx_hr_huangzhong_askill_03");
        // If the fallback is dead as well, no trigger is created, but the pull-back move below
        // still runs.
        if (IsDead(m_target))
            m_target = !IsDead(Actor.Target) ? Actor.Target : FindEnemy(Actor, Property.range, Target.SortType.Distance, true, 1, new RedCharacter[0]);
        if (!IsDead(m_target))
        {
            CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
        }
        // The 0.5 s pause comes after the trigger, so the pull-back happens last.
        yield return Suspender.Do(0.5f);
        CreateMoveEvent(Sender, Vector3.back, 5f, 0.01f);
    }
}
