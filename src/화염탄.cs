/*
 * Skill that fires its configured trigger, Property.trig, three times at one target, after pauses
 * of 0.23, 0.33 and 0.44. GetCondition stores the sender's target only when that target is in
 * range. Before the first pause, Coroutine replaces a dead stored target with the actor's target,
 * or else with a nearest-random enemy in range. It then checks that the target is alive before
 * every shot.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;

public class 화염탄 : RedSkillScript
{
	private RedCharacter m_target;

	public 화염탄()
	{
	}

	public override Skill.Condition GetCondition()
	{
		if (ActorScript.IsTargetInRange(Sender, Property.range))
		{
			// The target is set only on Use, so an Idle result leaves the previously stored target
			// in place.
			m_target = Sender.Target;
			return Skill.Condition.Use;
		}

		return Skill.Condition.Idle;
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
		{
			m_target = false == ActorScript.IsDead(Actor.Target) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.NearestRandom, true, 1);
		}

		yield return Suspender.Do(0.23f);
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}

		yield return Suspender.Do(0.33f);
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}

		yield return Suspender.Do(0.44f);
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}

		yield break;
	}
}
