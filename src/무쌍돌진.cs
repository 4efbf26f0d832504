/*
 * This skill is ready only while its actor has a target within Property.range. Its coroutine
 * starts a forward move event on the sender and spawns two hit triggers, each with its effect, at
 * timed points.
 */
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 무쌍돌진 : RedSkillScript
{
	#region Implementations

	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.Ready : Skill.Condition.NotYet;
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
		yield return Suspender.Do(0.3f);
		ActorScript.CreateMoveEvent(Sender, Vector3.forward, 7f, 0.8f, 0.0f);
		ActorScript.PlayFX(Sender, "fx_hr_humanking_askill_01");
		ActorScript.CreateTrigger("HumankingAT1", RedParam, Sender, null, Vector3.up);
		// The second hit comes 0.9 after the first, which is 1.2 after the coroutine starts.
		yield return Suspender.Do(0.9f);
		ActorScript.PlayFX(Sender, "fx_hr_humanking_askill_02");
		ActorScript.CreateTrigger("HumankingAT2", RedParam, Sender, null, Vector3.up);
	}
	#endregion
}
