/*
 * Skill usable only while an enemy is within Property.range of the actor; the AI uses the same
 * test. On use it creates one trigger on the lowest-HP friend in range, or on the sender when none
 * is found. A second trigger goes on an enemy in range if that enemy is alive.
 */
using SharedEngine;
using SharedEngine.Table;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class 치유의손길 : RedSkillScript
{
    public override Skill.Condition GetCondition()
    {
        return IsEnemyInRange(Actor, Property.range) ? Skill.Condition.Normal : Skill.Condition.Not;
    }

    public override Skill.Condition GetAICondition()
    {
        return this.GetCondition();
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
        // When FindFriend returns null, the sender itself receives the first trigger.
        var friend = FindFriend(Sender, Property.range, Target.SortType.HPMin, Sender.transform.position, 1, new[] {Sender});
        var enemy = FindEnemy(Sender, Property.range, Target.SortType.None, true, -1, new RedCharacter[0]);
        CreateTrigger("HwangworyeongPT11", RedParam, Sender, friend == null ? Sender : friend, Vector3.up);
        // The enemy trigger is skipped when IsDead reports the found enemy dead; the coroutine
        // ends right after.
        if (!IsDead(enemy))
            CreateTrigger("HwangworyeongPT12", RedParam, Sender, enemy, Vector3.up);
        yield break;
    }
}
