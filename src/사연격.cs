/*
 * This skill caches its target when it becomes ready and again in Begin. A timed coroutine then
 * spawns the Property.trig trigger on that target four times, once after each delay. The target is
 * re-chosen only once, before the first hit; a later hit is skipped if the target has died.
 */
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 사연격 : RedSkillScript
{
	private RedCharacter m_target;

	#region Implementations

	public override Skill.Condition GetCondition()
	{
		if (ActorScript.IsTargetInRange(Actor, Property.range)) {
			m_target = Actor.Target;
			return Skill.Condition.Ready;
		} else {
			return Skill.Condition.NotYet;
		}
	}

	public override Skill.Condition GetAICondition()
	{
		return GetCondition();
	}

	public override void Begin()
	{
		m_target = Actor.Target;
	}

	public override void Update()
	{
	}

	public override void End()
	{
	}

	public override IEnumerator<Suspender> Coroutine()
	{
		yield return Suspender.Do(0.1f);
		ActorScript.PlayFX(Sender, "fx_hr_luxun_askill_01");
		yield return Suspender.Do(0.16f);
		// If the cached target died during the first 0.26 of windup, fall back to the actor's
		// current target, or else to an enemy found within Property.range.
		if (ActorScript.IsDead(m_target))
			m_target = !ActorScript.IsDead(Actor.Target)
				? Actor.Target
				: ActorScript.FindEnemy(Actor, Property.range);
		if (!ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender,
				m_target, Vector3.up);

		// The five delays sum to 1.69, so the last hit lands 1.69 after the coroutine starts.
		yield return Suspender.Do(0.59f);
		ActorScript.PlayFX(Sender, "fx_hr_luxun_askill_02");
		if (!ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender,
				m_target, Vector3.up);

		yield return Suspender.Do(0.38f);
		ActorScript.PlayFX(Sender, "fx_hr_luxun_askill_03");
		if (!ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender,
				m_target, Vector3.up);

		yield return Suspender.Do(0.46f);
		if (!ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender,
				m_target, Vector3.up);
	}
	#endregion
}
