/*
 * Skill that sends a trigger to the friend found by HP ratio within range of the Sender.
 * GetCondition caches that friend and succeeds only below 0.9 HP ratio. The coroutine searches
 * again if the cached friend has died, then creates the trigger on it.
 */
using BuffTable;
using SharedEngine;
using System.Collections.Generic;
using UnityEngine;

public class STriggerHeal : RedSkillScript
{
    private RedCharacter m_target = null;

    public STriggerHeal()
    {
        
    }

    public override Skill.Condition GetCondition()
    {
        m_target = ActorScript.FindFriend(Sender, Property.range, Target.SortType.HP_RATIO, Sender.transform.position);
        // Example: an HP ratio of 0.85 gives SUCCESS, while 0.9 or more gives FAIL.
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
            m_target = ActorScript.FindFriend(Sender, Property.range, Target.SortType.HP_RATIO, Sender.transform.position);

        if (!ActorScript.IsDead(m_target))
            ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);

        yield break;
    }
}
