/*
 * After a wind-up of 1.3 seconds, spreads five attacks 0.1 seconds apart over up to five nearest
 * enemies in range. It stops early if no enemy is found.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 오의 : RedSkillScript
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
		yield return Suspender.Do(0.5f);
		ActorScript.PlayFX(Actor, "fx_hr_yuanshao_askill_01");

		yield return Suspender.Do(0.8f);

		var targets = ActorScript.FindEnemies(Actor, Property.range, Target.SortType.Nearest, true, 5);
		if (targets.Length == 0)
			yield break;
		
		for (int iAttack = 0; iAttack < 5; ++iAttack) {
			// Targets are cycled round-robin. With two targets the indices run 0, 1, 0, 1, 0, so
			// the first target in the list is struck three times; with five targets each is struck
			// once.
			int targetIndex = iAttack % targets.Length;
			ActorScript.CreateTrigger(Property.trig, RedParam, Actor, targets[targetIndex], Vector3.up);
			yield return Suspender.Do(0.1f);
		}
	}
}
