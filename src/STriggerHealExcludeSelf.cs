/*
 * Skill that sends a trigger to a friend chosen by HP ratio. FindFriend is given 1 and the Actor
 * as extra arguments. GetCondition caches the result and succeeds only when that friend's HP ratio
 * is below 0.9. The coroutine searches again if the cached friend has died.
 */
using BuffTable;
using SharedEngine;
using System.Collections.Generic;
using UnityEngine;

public class STriggerHealExcludeSelf : RedSkillScript
{
    private RedCharacter m_target = null;

    public STriggerHealExcludeSelf()
    {
        
    }

    public override Skill.Condition GetCondition()
    {
        m_target = ActorScript.FindFriend(Actor, Property.range, Target.SortType.HP_RATIO, Sender.transform.position, 1, Actor);
        // A null result gives FAIL before HPRatio is read.
        if (null == m_target)
            return Skill.Condition.FAIL;

        // Example: a friend at 0.95 fails and one at 0.6 succeeds.
        return 0.9f > m_target.Status.HPRatio ? Skill.Condition.SUCCESS : Skill.Condition.FAIL;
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
        if (ActorScript.IsDead(m_target))
            m_target = ActorScript.FindFriend(Actor, Property.range, Target.SortType.HP_RATIO, Sender.transform.position, 1, Actor);

        if (!ActorScript.IsDead(m_target))
            ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);

        yield break;
    }
}
