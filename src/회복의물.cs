/*
 * Two-stage heal skill. GetCondition caches the friend chosen by HP ratio and succeeds below 0.9.
 * The coroutine searches again if that target is null or dead. It creates "ZhenjiPT11" carrying
 * Param.G, waits 0.5 seconds, then creates "ZhenjiPT12" carrying Param.H if the target is still
 * alive.
 */
using BuffTable;
using SharedEngine;
using System.Collections.Generic;
using UnityEngine;

public class 회복의물 : RedSkillScript
{
    private RedCharacter m_target = null;

    public 회복의물()
    {
        
    }

    public override Skill.Condition GetCondition()
    {
        m_target = ActorScript.FindFriend(Sender, Property.range, Target.SortType.HP_RATIO, Sender.transform.position);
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
        if (null == m_target || ActorScript.IsDead(m_target))
            m_target = ActorScript.FindFriend(Sender, Property.range, Target.SortType.HP_RATIO, Sender.transform.position);

        // If no friend is found, the coroutine ends without creating any trigger.
        if (null == m_target)
            yield break;

        // Each stage gets a fresh RedParam, and its value is placed under Param.H: the first stage
        // gets this skill's Param.G, the second its Param.H.
        RedParam param1 = new RedParam();
        param1[Param.H] = RedParam[Param.G];
        ActorScript.CreateTrigger("ZhenjiPT11", param1, Sender, m_target, Vector3.up);
        yield return Suspender.Do(0.5f);

        // The target is checked again because it can die during the 0.5 second wait.
        if (!ActorScript.IsDead(m_target))
        {
            RedParam param2 = new RedParam();
            param2[Param.H] = RedParam[Param.H];
            ActorScript.CreateTrigger("ZhenjiPT12", param2, Sender, m_target, Vector3.up);
        }
    }
}
