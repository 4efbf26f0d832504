/*
 * Skill that locks onto the actor's current target when it is in range, dashes toward it, plays an
 * effect after 0.2, and after a further 0.8 spawns the configured trigger on the target if it is
 * still alive.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using static ActorScript;

public class 투기발산 : RedSkillScript
{
	//------------------------------------------------------------------------
	RedCharacter m_target;

	//------------------------------------------------------------------------
	public 투기발산()
	{
	}

	public override Skill.Condition GetCondition()
	{

		if (ActorScript.IsTargetInRange(Actor, Property.range))
		{
			m_target = Actor.Target;

			return Skill.Condition.Use;
		}

		return Skill.Condition.OutOfTarget;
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
		if (IsDead(m_target))
		{
			// A dead locked target is replaced by the live Actor.Target, or else the lowest-HP
			// enemy in range.
			m_target = (!IsDead(Actor.Target)) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.HpLowest, true, 1);
		}

		if (!IsDead(m_target))
		{
			CreateMoveEventToTarget(Actor, m_target, 0.6f, 0f, 0.2f);
		}

		yield return Suspender.Do(0.2f);
		Shared.SingleTon<FXPlayer>.Instance.Play("fx_hr_xiahoudun_dashupper_03", Sender.transform);

		yield return Suspender.Do(0.8f);

		// Checked again because the target can die during either wait.
		if (!IsDead(m_target))
		{
			CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}
	}
}
