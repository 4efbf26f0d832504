/*
 * A skill that is always ready. Its coroutine finds the lowest-HP enemy and the lowest-HP friend
 * in range, then aims Property.trig at whichever has less current HP.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

public class 흑과백 : RedSkillScript
{
    public override Skill.Condition GetCondition()
    {
        return Skill.Condition.ACT_READY;
    }

    public override Skill.Condition GetAICondition()
    {
        return GetCondition();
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
        RedCharacter enemy = ActorScript.FindEnemy(Sender, Property.range, Target.SortType.MIN_HP, true);
        RedCharacter friend = ActorScript.FindFriend(Sender, Property.range, Target.SortType.MIN_HP, Sender.transform.position);

        RedCharacter target = null;
        // When neither side has a candidate, the coroutine ends without spawning anything.
        if(null == enemy && null == friend)
        {
            yield break; // 대상없음
        }
        if(null == enemy)
        {
            target = friend;
        }
        else if (null == friend)
        {
            target = enemy;
        }
        else
        {
            // The comparison is strict, so ties go to the friend: an enemy and a friend both at
            // 300 HP target the friend.
            target = enemy.Status.HP < friend.Status.HP ? enemy : friend;
        }
        ActorScript.CreateTrigger(Property.trig, RedParam, Sender, target, Sender.transform.position);
        yield break;
    }

}
