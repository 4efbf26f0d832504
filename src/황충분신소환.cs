/*
 * Skill usable when the target is in range. It plays two effects and records four child transform
 * positions from them, then waits 0.7 s. It then creates the property trigger on the target from
 * each recorded position, plus once more with Vector3.up, so five triggers per use. A dead target
 * is replaced by the actor's current target or the nearest enemy in range; if that one is dead
 * too, no triggers are made.
 */
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Table;
using UnityEngine;
using System.Collections.Generic;

public class 황충분신소환 : RedSkillScript
{
    private RedCharacter m_target;
    /// <summary>
    /// Cleared in Begin; without that, positions from earlier uses would stay in the list and add
    /// extra triggers.
    /// </summary>
    private List<Vector3> m_children = new List<Vector3>();

    public override Skill.Condition GetCondition()
    {
        // The target is stored even when the range check then fails.
        m_target = Actor.Target;
        return IsTargetInRange(Actor, Property.range) ? Skill.Condition.Normal : Skill.Condition.Not;
    }

    public override Skill.Condition GetAICondition()
    {
        return this.GetCondition();
    }

    public override void Begin()
    {
        m_children.Clear();
    }

    public override void Update()
    {
    }

    public override void End()
    {
    }

    public override IEnumerator<Suspender> Coroutine()
    {
        var effect = PlayFX(Sender, "fx_hr_huangzhong_pskill1_02"); 
        var effect2 = PlayFX(Sender, "fx_hr_huangzhong_pskill1_03");
        // Vector3 is a value type, so these are the positions at play time, not where the children
        // are after the wait.
        m_children.Add(effect.gameObject.transform.FindChild("c_huangzhong_01").position);
        m_children.Add(effect.gameObject.transform.FindChild("c_huangzhong_02").position);
        m_children.Add(effect2.gameObject.transform.FindChild("c_huangzhong_02").position);
        m_children.Add(effect2.gameObject.transform.FindChild("c_huangzhong_03").position);
        yield return Suspender.Do(0.7f);
        if (IsDead(m_target))
            m_target = !IsDead(Actor.Target) ? Actor.Target : FindEnemy(Actor, Property.range, Target.SortType.Distance, true, 1, new RedCharacter[0]);
        // Exits before the loop, so either all five triggers are made or none.
        if (IsDead(m_target))
            yield break;
        foreach(Vector3 pos in m_children)
        {
            CreateTrigger(Property.trig, RedParam, Sender, m_target, pos);
        }
        CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
    }
}
