/*
 * Runs a party ranged member's fight loop. It returns to its Master when farther than 15 units and
 * widens the search to 20 units when it has no target. When HP has dropped below the recorded
 * hpRatio and an enemy is within 5 units, it updates the record and may back-dash. It then uses
 * any available active and passive skills, and attacks in range or moves toward the target.
 * hpRatio is set in BeginAI and is read and updated only by the damage check. ResumeAI answers
 * "BackDash", "Casting" and "DoSkill" notifications.
 */
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;

public class AIBattleRange : ActorScript, IAIScript
{
    /// <summary>
    /// The last recorded HP ratio; a lower current value counts as damage taken since the record
    /// was made.
    /// </summary>
    private float hpRatio;

    public Component Agent
    {
        set
        {
            SetActor(value as RedCharacter);
        }
    }

    public void BeginAI()
    {
        hpRatio = Actor.Status.HPRatio;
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
                yield return Suspender.Do(0.3f);
            }

            // 범위 내에 적이 존재하지 않는다면 범위를 비약적으로 늘린다.
            if (!IsExistTarget(Actor))
            {
                ActorScript.SearchEnemyInRange(Actor, Target.SortType.Distance, 20f);
                if (!IsExistTarget(Actor))
                {
                    SetAI(Actor, "Idle");
                    yield break;
                }
            }

            // 피해를 입었고 5미터 안에 적이 있으면 50% 확률로 뒤로 몸을 뺀다.
            if (hpRatio > Actor.Status.HPRatio)
            {
                // When no enemy is within 5 units, hpRatio is left as is, so the drop stays
                // pending and is checked again on the next pass.
                var aroundEnemy = FindEnemy(Actor, 5f, Target.SortType.Distance, false, -1, new RedCharacter[0]);
                if (null != aroundEnemy)
                {
                    // The record is refreshed before the roll, so one HP drop gives one back-dash
                    // attempt even if the roll or SetAction fails. Example: the record is 1.0 and
                    // HP falls to 0.8 with an enemy near, so the record becomes 0.8. After healing
                    // to 0.9 the record stays 0.8, and only a fall below 0.8 counts.
                    hpRatio = Actor.Status.HPRatio;

                    // BackDash is only tried when the probability check passes; the pass carries
                    // on either way.
                    if (Probability.IsSuccess(500) && ActorScript.SetAction(Actor, "BackDash"))
                    {
                        yield return Suspender.Do();
                    }
                }
            }

            Skill active = ActorScript.GetAvailableActiveSkill(Actor);
            if (active != null)
            {
                active.Use(false);
                yield return Suspender.Do();
            }
            Skill passive = ActorScript.GetAvailablePassiveSkill(Actor);
            if (passive != null)
            {
                passive.Use(false);
                yield return Suspender.Do();
            }

            // 타겟이 범위 안에 들어왔다면 공격한다.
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
                if (ActorScript.SetAction(Actor, "MoveToPos"))
                {
                    ActorScript.MoveTo(Actor, Actor.Target);
                }
                // The 0.1 s wait happens whether or not MoveToPos was accepted.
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
            // Resumes the loop that yielded right after setting BackDash.
            case "BackDash":
                ActorScript.ResumeAI(Actor);
                break;
            case "Casting":
            case "DoSkill":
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
