/*
 * Skill that strikes one target three times: each strike plays its own effect and, if the target
 * is alive, creates the same trigger. GetCondition records the sender's target for Coroutine to
 * use. After the first pause, a dead target is swapped for the actor's target, or else for a
 * nearest-random enemy in range. Once the target dies, later strikes skip only the trigger and
 * still play the effect.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;

public class 연속공격 : RedSkillScript
{
	private RedCharacter m_target;

	public 연속공격()
	{
	}

	public override Skill.Condition GetCondition()
	{
		// The target is recorded even when the result is Idle, so the field always holds the most
		// recently checked target.
		m_target = Sender.Target;
		return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.Use : Skill.Condition.Idle;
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
		yield return Suspender.Do(0.33f);
		if (ActorScript.IsDead(m_target))
		{
			m_target = false == ActorScript.IsDead(Actor.Target) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.NearestRandom, true, 1);
		}

		ActorScript.PlayFX(Sender, "fx_hr_sunshangxiang_pskill1_01");
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger("SunshangxiangPT1", RedParam, Sender, m_target, Vector3.up);
		}

		yield return Suspender.Do(0.53f);
		ActorScript.PlayFX(Sender, "fx_hr_sunshangxiang_pskill1_02");
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger("SunshangxiangPT1", RedParam, Sender, m_target, Vector3.up);
		}

		yield return Suspender.Do(0.89f);
		ActorScript.PlayFX(Sender, "fx_hr_sunshangxiang_pskill1_03");
		if (false == ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger("SunshangxiangPT1", RedParam, Sender, m_target, Vector3.up);
		}

		yield break;
	}
}
