/*
 * The skill is ready when the current target is in range, and it records that target. The
 * coroutine later warps the sender to the target and creates the property's trigger on it. If the
 * recorded target has died, it falls back to the actor's live target or an enemy found in range,
 * and stops if none is alive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

//버티는자
public class 순신 : RedSkillScript
{
	private RedCharacter m_target;

	public override Skill.Condition GetCondition()
	{
		if (ActorScript.IsTargetInRange(Actor, Property.range))
		{
			// Stored here because Coroutine runs later and uses it. GetAICondition calls this
			// method too, so the AI check also updates the target.
			m_target = Actor.Target;
			return Skill.Condition.READY;
		}

		return Skill.Condition.DISABLE;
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
			m_target = (!ActorScript.IsDead(Actor.Target)) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.ASC, true, 1);
		}
		if (ActorScript.IsDead(m_target))
		{
			yield break;
		}

		ActorScript.Warp(Sender, m_target.transform.position);
		ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
	}
}
