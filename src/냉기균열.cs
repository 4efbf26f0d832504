/*
 * Runs a timed three-hit attack on one target, followed by a final trigger with no target.
 * GetCondition caches the actor's current target. After the wind-up the coroutine checks it again
 * and switches to the actor's live target, or to an enemy found in range, if the cached one has
 * died.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 냉기균열 : RedSkillScript
{
	RedCharacter _Target;

	public override Skill.Condition GetCondition()
	{
		// Cached here so the coroutine hits the target that was current when the skill was
		// approved, not whatever Actor.Target holds later.
		_Target = Actor.Target;
		return ActorScript.IsTargetInRange(Actor, Property.range) ? Skill.Condition.Ok : Skill.Condition.OutOfRange;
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
		// All three hits share this parameter set with Value fixed at 800; the skill's own
		// RedParam is used only by the last trigger.
		var hit2Param = new RedParam();
		hit2Param[Param.Value] = 800;

		ActorScript.PlayFX(Sender, "fx_hr_yanliang_askill_01");

		yield return Suspender.Do(0.72f);

		if (ActorScript.IsDead(_Target)) {
			if (ActorScript.IsDead(Actor.Target)) {
				_Target = ActorScript.FindEnemy(Actor, Property.range);
			} else {
				_Target = Actor.Target;
			}
		}
		
		ActorScript.PlayFX(Sender, "fx_hr_yanliang_askill_02");

		// Each hit checks for death again, since the target can die during the waits.
		if (!ActorScript.IsDead(_Target)) {
			ActorScript.CreateTrigger("YanliangAT1", hit2Param, Sender, _Target, Vector3.up);
		}

		yield return Suspender.Do(0.23f);

		if (!ActorScript.IsDead(_Target)) {
			ActorScript.CreateTrigger("YanliangAT1", hit2Param, Sender, _Target, Vector3.up);
		}

		yield return Suspender.Do(0.40f);

		ActorScript.PlayFX(Sender, "fx_hr_yanliang_askill_03");

		if (!ActorScript.IsDead(_Target)) {
			ActorScript.CreateTrigger("YanliangAT1", hit2Param, Sender, _Target, Vector3.up);
		}

		// The hits land at 0.72, 0.95 and 1.35 seconds, and the final trigger fires at 1.98
		// seconds whether or not a target survives.
		yield return Suspender.Do(0.63f);

		ActorScript.CreateTrigger("YanliangAT2", RedParam, Sender, null, Vector3.up);
		
		ActorScript.PlayFX(Sender, "fx_hr_yanliang_askill_05");
	}
}
