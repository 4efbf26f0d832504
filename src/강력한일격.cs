/*
 * Skill that becomes usable when any enemy is within range and, on use, spawns two triggers around
 * the actor in the same frame before the coroutine ends.
 */
using System.Collections.Generic;
using SharedEngine;
using UnityEngine;
using static ActorScript;

public class 강력한일격 : RedSkillScript {
	//------------------------------------------------------------------------

	//------------------------------------------------------------------------
	public 강력한일격() {
	}

	public override Skill.Condition GetCondition()
	{
		if(IsEnemyInRange(Actor, Property.range))
		{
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
		CreateTrigger(Property.trig, RedParam, Actor, null, Vector3.up);

		// Unlike the first trigger, this one takes the actor as its target as well as its sender.
		CreateTrigger("HuanggaiAT2", RedParam, Actor, Actor, Vector3.up);
		yield break;
	}
}
