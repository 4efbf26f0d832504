/*
 * Runs an enemy ranged actor's fight as an endless coroutine. Each pass re-picks the first aggro
 * target and drops to the "Idle" AI when none exists. It then uses an available active skill (with
 * true) and an available passive skill (with false), and attacks if the target is in range or
 * moves toward it otherwise. Unlike the melee enemy loop, the target is refreshed only at the top
 * of each pass, not after an attack or move. ResumeAI is called on "DoSkill" and "Casting"
 * notifications.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIBattleEnemyRange : ActorScript, IAIScript
{
    public Component Agent
    {
        set
        {
            // Actor is bound from the component; a non-RedCharacter becomes null through the
            // as-cast.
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
            // With no target the AI hands over to "Idle" and this coroutine ends for good.
            if (!IsExistTarget(Actor))
            {
                SetAI(Actor, "Idle");
                yield break;
            }
            Skill active = ActorScript.GetAvailableActiveSkill(Actor);
            if (active != null)
            {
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
                    // The attack wait equals GetAtkSpd; the target may change only once the next
                    // pass starts.
                    yield return Suspender.Do(GetAtkSpd(Actor));
                }
                else
                {
                    yield return Suspender.Do(0.1f);
                }
            }
            else
            {
                // Whether or not the move is accepted, the pass waits 0.1 s before starting over.
                if (ActorScript.SetAction(Actor, "MoveToPos"))
                    ActorScript.MoveTo(Actor, Actor.Target);
                yield return Suspender.Do(0.1f);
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
