/*
 * Ready when any enemy is in range, and no target is stored. The coroutine runs timed steps: an
 * effect at 0.2 s, the MonkeykingAT1 trigger at 0.5 s, then at 1.3 s the MonkeykingAT2 trigger
 * with two more effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

//원숭이왕
public class 여의봉강타 : RedSkillScript
{
	public override Skill.Condition GetCondition()
	{
		return ActorScript.IsEnemyInRange(Actor, Property.range) ? Skill.Condition.READY : Skill.Condition.DISABLE;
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
		yield return Suspender.Do(0.2f);
		ActorScript.PlayFX(Sender, "fx_hr_monkeyking_askill_01");
		yield return Suspender.Do(0.3f);
		ActorScript.CreateTrigger("MonkeykingAT1", RedParam, Sender, null, Vector3.up);
		yield return Suspender.Do(0.8f);
		ActorScript.CreateTrigger("MonkeykingAT2", RedParam, Sender, null, Vector3.up);
		ActorScript.PlayFX(Sender, "fx_hr_monkeyking_askill_02");
		ActorScript.PlayFX(Sender, "fx_hr_monkeyking_askill_03");
	}
}
