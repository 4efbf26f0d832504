/*
 * Plays a two-hit attack around the sender with no fixed target. An effect plays at 0.4 seconds, a
 * first trigger with Value fixed at 300 fires at 0.5 seconds, and a second trigger carrying the
 * skill's own RedParam fires at 1.7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 무쌍 : RedSkillScript
{
	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsEnemyInRange(Actor, Property.range) ? Skill.Condition.Ok : Skill.Condition.OutOfRange;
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
		yield return Suspender.Do(0.4f);

		ActorScript.PlayFX(Sender, "fx_hr_lubu_askill_01");

		yield return Suspender.Do(0.1f);

		var hit1Param = new RedParam();
		hit1Param[Param.Value] = 300;
		ActorScript.CreateTrigger("LubuAT1", hit1Param, Sender, null, Vector3.up);

		yield return Suspender.Do(1.2f);

		ActorScript.CreateTrigger("LubuAT2", RedParam, Sender, null, Vector3.up);
	}
}
