/*
 * Fires the skill's configured trigger around the sender and, at the same moment, pushes the
 * sender forward with arguments 5 and 0.4. The coroutine ends at once, so nothing waits for the
 * movement to finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 박치기 : RedSkillScript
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
		ActorScript.CreateTrigger(Property.trig, RedParam, Sender, null, Vector3.up);
		ActorScript.CreateMoveEvent(Sender, Vector3.forward, 5, 0.4f);
		yield break;
	}
}
