/*
 * Plays a two-stage dash attack: wind-up effects, then a first trigger with Value 500 while the
 * sender is moved forward, then a second trigger with Value 3000. Both triggers are placed around
 * the sender and have no fixed target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 대시어택 : RedSkillScript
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
		yield return Suspender.Do(0.6f);
		ActorScript.PlayFX(Actor, "fx_mt_orcswordman_dashattack_01");
		
		yield return Suspender.Do(1.4f);
		// The first stage fires 2.0 seconds after the start and the second at 3.25 seconds.
		var param = new RedParam();
		param[Param.Value] = 500;
		ActorScript.PlayFX(Actor, "fx_mt_orcswordman_dashattack_02");
		ActorScript.CreateTrigger("Orcdash1", param, Sender, null, Vector3.up);
		ActorScript.CreateMoveEvent(Sender, Vector3.forward, 7, 1);
		
		yield return Suspender.Do(1.25f);
		// The RedParam instance already given to Orcdash1 is reused here, with its Value
		// overwritten.
		param[Param.Value] = 3000;
		ActorScript.PlayFX(Actor, "fx_mt_orcswordman_dashattack_03");
		ActorScript.CreateTrigger("Orcdash2", param, Sender, null, Vector3.up);
	}
}
