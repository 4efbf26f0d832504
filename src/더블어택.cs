/*
 * Plays two timed strikes with no fixed target, each preceded by its effect 0.1 seconds earlier.
 * The first strike uses Value 1000 and the second uses 2000.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 더블어택 : RedSkillScript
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
		yield return Suspender.Do(0.9f);
		ActorScript.PlayFX(Actor, "fx_mt_orcswordman_doubleattack_01");
		
		// The strikes land 1.0 and 2.2 seconds after the start: 0.9 + 0.1, then 1.1 + 0.1 more.
		yield return Suspender.Do(0.1f);
		var param = new RedParam();
		param[Param.Value] = 1000;
		ActorScript.CreateTrigger("Orcdouble1", param, Sender, null, Vector3.up);
		
		yield return Suspender.Do(1.1f);
		ActorScript.PlayFX(Actor, "fx_mt_orcswordman_doubleattack_02");
		
		yield return Suspender.Do(0.1f);
		// The parameter object from the first strike is reused, so only Value differs between
		// Orcdouble1 and Orcdouble2.
		param[Param.Value] = 2000;
		ActorScript.CreateTrigger("Orcdouble2", param, Sender, null, Vector3.up);
	}
}
