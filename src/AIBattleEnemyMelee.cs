/*
 * Drives an enemy melee actor's fight as an endless coroutine. Each pass re-picks the first aggro
 * target and switches to the "Idle" AI when none is left. It then uses any available active skill,
 * then any available passive skill, and finally attacks if the target is in range or walks toward
 * it if not. The Agent setter has to run before UpdateAI, since every step reads the actor it
 * binds. "DoSkill" and "Casting" notifications from the action state call ResumeAI.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIBattleEnemyMelee : ActorScript, IAIScript
{
    public Component Agent
    {
        set
        {
            // The as-cast turns a component that is not a RedCharacter into null rather than
            // throwing.
            SetActor(value as RedCharacter);
        }
    }

    public void BeginAI()
    {
    }

    public IEnumerable<Suspender> UpdateAI()
    {
        while (true)
        {
            ActorScript.ChangeTargetToFirstAggro(Actor);
            if (!IsExistTarget(Actor))
            {
                SetAI(Actor, "Idle");
                yield break;
            }
            Skill active = ActorScript.GetAvailableActiveSkill(Actor);
            if (active != null)
            {
                // The active skill is used with true, while the passive skill below is used with
                // false.
                active.Use(true);
                yield return Suspender.Do();
            }
            Skill passive = ActorScript.GetAvailablePassiveSkill(Actor);
            if (passive != null)
            {
                passive.Use(false);
                yield return Suspender.Do();
            }
            if (ActorScript.IsTargetInRange(Actor, Actor.AtkRange))
            {
                if (ActorScript.SetAction(Actor, "Attack"))
                {
                    // After an attack the loop waits GetAtkSpd, then re-reads aggro so a target
                    // change during the swing is seen before the next pass.
                    yield return Suspender.Do(GetAtkSpd(Actor));
                    ActorScript.ChangeTargetToFirstAggro(Actor);
                }
                else
                {
                    // When the Attack action is refused, a 0.1 s wait keeps the loop from retrying
                    // in the same frame.
                    yield return Suspender.Do(0.1f);
                }
            }
            else
            {
                // MoveTo is only issued when MoveToPos is accepted; the 0.1 s wait and the aggro
                // refresh happen either way.
                if (ActorScript.SetAction(Actor, "MoveToPos"))
                    ActorScript.MoveTo(Actor, Actor.Target);
                yield return Suspender.Do(0.1f);
                ActorScript.ChangeTargetToFirstAggro(Actor);
            }
        }
    }

    public void EndAI()
    {
    }

    public void OnNotifyFromActionState(string name)
    {
        switch (name)
        {
            case "DoSkill":
                ActorScript.ResumeAI(Actor);
                break;
            case "Casting":
                ActorScript.ResumeAI(Actor);
                break;
        }
    }

    public bool ChangeTransitionWhenSuspend(out string transition)
    {
        transition = string.Empty;
        return false;
    }
}
