/*
 * Skill that needs an enemy within its range and otherwise reports NEED_CLOSE. When run, it spawns
 * "ShawujingAT1" after 0.43 and "ShawujingAT2" after 1.16 more.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;

public class 사오정연속공격 : RedSkillScript
{
	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsEnemyInRange(Actor, Property.range) ? 
			Skill.Condition.COMMON : Skill.Condition.NEED_CLOSE;
	}
	
	public override Skill.Condition GetAICondition()
	{
		// The AI uses the same range check as the player condition.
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
		yield return Suspender.Do(0.43f);
		ActorScript.CreateTrigger("ShawujingAT1", RedParam, Sender, null, Vector3.up);

		// The waits add up, so the second trigger comes 1.59 after the coroutine starts.
		yield return Suspender.Do(1.16f);
		ActorScript.CreateTrigger("ShawujingAT2", RedParam, Sender, null, Vector3.up);
	}
}
