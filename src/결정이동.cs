/*
 * Skill that warps the caster in front of a target, fires its trigger there, then warps the caster
 * back. Begin records the caster's position in m_position, and Coroutine uses it as the return
 * point, so Begin must run before Coroutine.
 */
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

// 자연의 권능
public class 결정이동 : RedSkillScript
{	// 포지션_기억(10_01):Position = (0;0)@Caster ($A)
	// 포지션_이동(10_02):Position = @Target::Forward
	// 포지션_이동(10_03):Position = $A

	Vector3 m_position = Vector3.zero;

	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.Run : Skill.Condition.OutOfCondition;
	}
	public override Skill.Condition GetAICondition() { return GetCondition(); }

	public override void Begin()
	{
		m_position = Sender.transform.position;
	}
	public override void Update() {}
	public override void End() {}

	public override IEnumerator<Suspender> Coroutine()
	{
		// With no current target, it falls back to one enemy in range, sorted by distance.
		var target = (null != Actor.Target) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.Distance, true, 1);
		// If no live target is found, the warp is skipped and the trigger still fires wherever the
		// caster stands.
		if(!ActorScript.IsDead(target))
		{
			// The caster lands two units along the target's forward vector, which puts it in front
			// of the target.
			ActorScript.Warp(Sender, target.transform.position + target.transform.forward * 2);
			yield return Suspender.Do(0.2f);
		}

		ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, Vector3.up);
		yield return Suspender.Do(0.2f);

		ActorScript.Warp(Sender, m_position);
		yield break;
	}
}
