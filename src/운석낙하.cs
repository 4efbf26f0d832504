/*
 * Skill that drops its trigger twice on a spot fixed at Begin: the target's position, or the
 * caster's own position if there is no target. The coroutine waits 0.231 s before the first drop
 * and 0.429 s more before the second, so the second lands 0.66 s after start.
 */
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

// 운석낙하
public class 운석낙하 : RedSkillScript
{
	Vector3 m_targetPos = Vector3.zero;

	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.Run : Skill.Condition.OutOfCondition;
	}
	public override Skill.Condition GetAICondition() { return GetCondition(); }

	public override void Begin()
	{
		// The spot is captured once, so both drops hit the same place even if the target moves.
		m_targetPos = (null == Actor.Target) ? Actor.transform.position : Actor.Target.transform.position;
	}
	public override void Update() {}
	public override void End() {}

	public override IEnumerator<Suspender> Coroutine()
	{
		yield return Suspender.Do(0.231f);
		ActorScript.CreateTrigger(Property.trig, RedParam, Actor, null, m_targetPos);
		yield return Suspender.Do(0.429f);
		ActorScript.CreateTrigger(Property.trig, RedParam, Actor, null, m_targetPos);
		yield break;
	}
}
