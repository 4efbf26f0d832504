/*
 * Skill that fires four triggers from the caster in a timed chain, at 0.6, 0.8, 1.3 and 2.0
 * seconds after the coroutine starts. A step is skipped if the caster has died, but the chain
 * keeps waiting. The last step also plays an effect and uses a fresh parameter set with Value8
 * doubled.
 */
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;
using Table;

// 허허실실
public class 허허실실 : RedSkillScript
{
	RedCharacter m_target;

	public override Skill.Condition GetCondition()
	{
		if(ActorScript.IsTargetInRange(Actor, Property.range))
		{
			m_target = Actor.Target;
			return Skill.Condition.Run;
		}
		return Skill.Condition.OutOfCondition;
	}
	public override Skill.Condition GetAICondition() { return GetCondition(); }

	public override void Begin() {}
	public override void Update() {}
	public override void End() {}

	public override IEnumerator<Suspender> Coroutine()
	{
		yield return Suspender.Do(0.6f);

		// Each stage checks the caster again, since it may die during the waits.
		if(!ActorScript.IsDead(Actor))
		{
			ActorScript.CreateTrigger("CaocaoAT1", RedParam, Actor, null, Vector3.up);
		}

		yield return Suspender.Do(0.2f);

		if(!ActorScript.IsDead(Actor))
		{
			ActorScript.CreateTrigger("CaocaoAT2", RedParam, Actor, null, Vector3.up);
		}

		yield return Suspender.Do(0.5f);

		if(!ActorScript.IsDead(Actor))
		{
			ActorScript.CreateTrigger("CaocaoAT3", RedParam, Actor, null, Vector3.up);
		}

		yield return Suspender.Do(0.7f);

		if(!ActorScript.IsDead(Actor))
		{
			SingleTon<FXPlayer>.Instance.Play("fx_hr_caocao_askill_06", Actor.transform);

			RedParam param = new RedParam();
			param[Param.Value25] = RedParam[Param.Value25];		// 기존 param Value 25에는 default trigger 값이 들어있기 때문에 복사해서 파라메터를 만들어주어야함
			// Only Value8 is doubled, so 300 becomes 600. Values not copied here are not taken
			// from the skill's parameters.
			param[Param.Value8] = RedParam [Param.Value8] * 2;
			ActorScript.CreateTrigger("CaocaoAT4", param, Actor, null, Vector3.up);
		}

		yield break;
	}
}
