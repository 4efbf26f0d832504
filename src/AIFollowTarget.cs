/*
 * Chases and attacks the current target without ever searching for a new one. When the target is
 * missing or dead it switches the actor to the "Idle" AI and ends. Otherwise it attacks in range
 * or moves toward the target. OnNotifyFromActionState ignores every notification.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIFollowTarget : ActorScript, IAIScript
{
    public Component Agent
    {
        set
        {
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
            if (!IsExistTarget(Actor))
            {
                SetAI(Actor, "Idle");
                yield break;
            }

            // A target that still exists but is dead also ends the follow.
            if (IsDead(Actor.Target))
            {
                SetAI(Actor, "Idle");
                yield break;
            }

            if (ActorScript.IsTargetInRange(Actor, Actor.AtkRange))
            {
                // If Attack is refused nothing waits here; only the shared yield at the end of the
                // pass pauses.
                if (ActorScript.SetAction(Actor, "Attack"))
                {
                    yield return Suspender.Do(GetAtkSpd(Actor));
                }
            }
            else if (ActorScript.SetAction(Actor, "MoveToPos"))
            {
                ActorScript.MoveTo(Actor, Actor.Target);
                yield return Suspender.Do(0.1f);
            }
            // Every pass ends on this yield, so an attack or move wait is followed by one more
            // pause before the next check.
            yield return Suspender.Do();
        }
    }

    public void EndAI()
    {
    }

    public void OnNotifyFromActionState(string name)
    {
    }

    public bool ChangeTransitionWhenSuspend(out string transition)
    {
        transition = string.Empty;
        return false;
    }
}
