/*
 * Idle state that sets the Idle action on start. While the actor has no target, it searches every
 * 0.3 s within a 20000-unit radius, sorted by distance. Once a target exists it switches to the
 * "Battle" AI and the coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIIdleFreeForAll : ActorScript, IAIScript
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
        SetAction(Actor, "Idle");
    }

    public IEnumerable<Suspender> UpdateAI()
    {
        while (true)
        {
            // The search runs only when no target is held, so an actor that already has one moves
            // to Battle on the first pass.
            if (!IsExistTarget(Actor))
                SearchEnemyInRange(Actor, Target.SortType.Distance, 20000f);

            if (IsExistTarget(Actor))
            {
                SetAI(Actor, "Battle");
                yield break;
            }
            // The 0.3 s wait spaces out the wide searches while nothing is found.
            yield return Suspender.Do(0.3f);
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
