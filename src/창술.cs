/*
 * Skill that requires its current target in range and strikes it three times, each with an effect
 * and a trigger from Property.trig. GetCondition stores the target it checked, and the coroutine
 * keeps using that one. The target is replaced only if it died before the first strike.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;

public class 창술 : RedSkillScript
{
	private RedCharacter m_target;
	
	public override Skill.Condition GetCondition()
	{
		// Captured here so the coroutine strikes the target that passed the range check.
		m_target = Actor.Target;
		return ActorScript.IsTargetInRange(Actor, Property.range) ? 
			Skill.Condition.COMMON : Skill.Condition.NEED_CLOSE;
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
		yield return Suspender.Do(0.3f);
		// If the remembered target died, falls back to the actor's current target. If that one is
		// dead too, it uses the nearest enemy within range.
		if(ActorScript.IsDead(m_target))
		{
			m_target = ActorScript.IsDead(Actor.Target) ? 
				ActorScript.FindEnemy(Actor, Property.range, Target.SortType.NEAREST, true, 1) : 
					Actor.Target;
		}
		ActorScript.PlayFX(Actor, "fx_hr_shawujing_pskill1_01");
		
		// Death is checked again before each strike, so a target killed mid-combo still gets the
		// effects but no more triggers.
		if(!ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}
		
		yield return Suspender.Do(0.39f);
		ActorScript.PlayFX(Actor, "fx_hr_shawujing_pskill1_02");
		
		if(!ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}
		
		// The three strikes land at 0.3, 0.69 and 1.26 after the coroutine starts.
		yield return Suspender.Do(0.57f);
		ActorScript.PlayFX(Actor, "fx_hr_shawujing_pskill1_03");
		
		if(!ActorScript.IsDead(m_target))
		{
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Vector3.up);
		}
	}
}
