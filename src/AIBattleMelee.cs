/*
 * Runs a party melee member's fight loop. It first returns to its Master when farther than 15
 * units, and widens the enemy search to 20 units when it has no target. It then uses any available
 * active and passive skills, and finally attacks in range or closes in. While closing in from
 * between 10 and 15 units, it may dash once when MoveController.Raycast toward the target returns
 * false. dashCnt, zeroed in BeginAI, allows one dash per start of this AI. ResumeAI answers
 * "Casting", "DoSkill" and "Dash" notifications.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIBattleMelee : ActorScript, IAIScript
{
    /// <summary>
    /// Only the dash branch increments this and only BeginAI zeroes it, so at most one dash happens
    /// per AI session.
    /// </summary>
    private int dashCnt;

    public Component Agent
    {
        set
        {
            SetActor(value as RedCharacter);
        }
    }

    public void BeginAI()
    {
        // Zeroing here lets the single dash happen again each time this AI starts.
        dashCnt = 0;
    }

    public IEnumerable<Suspender> UpdateAI()
    {
        while (true)
        {
            // 파티의 대장이 먼 거리에 있다면 대장쪽으로 간다.
            if (ActorScript.GetDistance(Actor, Actor.Master) > 15f && ActorScript.SetAction(Actor, "MoveToPos"))
            {
                ActorScript.MoveTo(Actor, Actor.Master);
                ActorScript.ResetTarget(Actor);
                // After the regroup wait there is no restart; the same pass goes on to the target
                // check below.
                yield return Suspender.Do(0.3f);
            }

            // 범위 내에 적이 존재하지 않는다면 범위를 비약적으로 늘린다.
            if (!IsExistTarget(Actor))
            {
                // The search sorts by distance; if it still finds nothing the AI switches to Idle
                // and the coroutine ends.
                ActorScript.SearchEnemyInRange(Actor, Target.SortType.Distance, 20f);
                if (!IsExistTarget(Actor))
                {
                    SetAI(Actor, "Idle");
                    yield break;
                }
            }

            Skill active = ActorScript.GetAvailableActiveSkill(Actor);
            if (active != null)
            {
                // Both skill kinds are used with false here, and each use yields once before the
                // next step.
                active.Use(false);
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
                    yield return Suspender.Do(GetAtkSpd(Actor));
                }
                else
                {
                    yield return Suspender.Do(0.1f);
                }
            }
            else
            {
                var distance = ActorScript.GetDistance(Actor, Actor.Target);
                var validPos = Vector3.zero;

                // Example: at distance 12, Raycast false and dashCnt 0, Dash is set and dashCnt
                // becomes 1. At 9 or 16 the dash is skipped. Because && short-circuits,
                // SetAction("Dash") is only tried after every other check passes.
                if (distance < 15f && distance > 10f 
                    && !Actor.MoveController.Raycast(Actor.Target.transform.position, out validPos) 
                    && dashCnt == 0 && ActorScript.SetAction(Actor, "Dash"))
                {
                    ++dashCnt;
                    // After the dash yield the pass still falls through to MoveToPos.
                    yield return Suspender.Do();
                }

                // Both branches wait 0.1 s; only the accepted branch issues MoveTo.
                if (ActorScript.SetAction(Actor, "MoveToPos"))
                {
                    ActorScript.MoveTo(Actor, Actor.Target);
                    yield return Suspender.Do(0.1f);
                }
                else
                {
                    yield return Suspender.Do(0.1f);
                }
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
            case "Casting":
            case "DoSkill":
                ActorScript.ResumeAI(Actor);
                break;
            // Resumes the loop that yielded right after setting Dash.
            case "Dash":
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
