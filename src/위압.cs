/*
 * Skill that picks the lowest-HP enemy in range during the condition check and then launches its
 * trigger at that enemy. GetCondition stores the pick in m_target for Coroutine.
 */
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

// 위압
public class 위압 : RedSkillScript
{
	RedCharacter m_target;

	public override Skill.Condition GetCondition()
	{
		m_target = ActorScript.FindEnemy(Actor, Property.range, Target.SortType.HPAscending, true, -1);
		return null != m_target ? Skill.Condition.Run : Skill.Condition.OutOfCondition;
	}
	public override Skill.Condition GetAICondition() { return GetCondition(); }

	public override void Begin() {}
	public override void Update() {}
	public override void End() {}

	public override IEnumerator<Suspender> Coroutine()
	{
		// If the stored enemy died between the check and the cast, one new lowest-HP enemy is
		// searched for. If that one also fails the IsDead check, the skill ends with no trigger.
		if(ActorScript.IsDead(m_target))
		{
			m_target = ActorScript.FindEnemy(Actor, Property.range, Target.SortType.HPAscending, true, 1);
		}
			
		if(ActorScript.IsDead(m_target))
			yield break;

		ActorScript.CreateTrigger(Property.trig, RedParam, Actor, m_target, Vector3.up);
		yield break;
	}
}
