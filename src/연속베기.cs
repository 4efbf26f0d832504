using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SharedEngine;

//장합
public class 연속베기 : RedSkillScript
{
	private RedCharacter m_target;
	// True while the coroutine's move speed bonus stands, so End() takes it back when a cut cast left it.
	private bool m_moveSpeedAdded;

	public override Skill.Condition GetCondition()
	{
		// The target is captured only when in range. Otherwise the previously captured target
		// stays.
		if (ActorScript.IsTargetInRange(Actor, Property.range))
		{
			m_target = Actor.Target;
			return Skill.Condition.READY;
		}

		return Skill.Condition.DISABLE;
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
		if (m_moveSpeedAdded)
		{
			m_moveSpeedAdded = false;
			// Clearing the flag means a later End() call subtracts nothing more.
			Sender.Status.Add(StatusType.stat, ValueType.movespeed, -RedParam[Param.MoveSpeedAdd], true);
		}
	}

	public override IEnumerator<Suspender> Coroutine()
	{
		// The move speed bonus added here is removed at the final step, or by End() when the cast is cut.
		ActorScript.CreateTrigger("ZhangheAT3", RedParam, Sender, Sender, Vector3.up); //잠시 이속 증가 보유
		Sender.Status.Add(StatusType.stat, ValueType.movespeed, RedParam[Param.MoveSpeedAdd], true);
		m_moveSpeedAdded = true;

		yield return Suspender.Do(0.3f);

		// The target is re-checked after each wait because it can die during the 0.3s, 0.4s and
		// 0.5s delays.
		if (ActorScript.IsDead(m_target))
		{
			// Fallback order: the actor's living target, else the first enemy in range by ASC
			// sort.
			m_target = (!ActorScript.IsDead(Actor.Target)) ? Actor.Target : ActorScript.FindEnemy(Actor, Property.range, Target.SortType.ASC, true, 1);
		}
		ActorScript.PlayFX(Sender, "fx_hr_zhanghe_askill_01");

		if (false == ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger("ZhangheAT1", RedParam, Sender, m_target, Vector3.up);

		yield return Suspender.Do(0.4f);
		// No new target is picked after the 0.4s wait, so a dead one just gets no second cut.
		if (false == ActorScript.IsDead(m_target))
			ActorScript.CreateTrigger("ZhangheAT1", RedParam, Sender, m_target, Vector3.up);
		yield return Suspender.Do(0.5f);

		ActorScript.PlayFX(Sender, "fx_hr_zhanghe_askill_02");
		// ZhangheAT2 is created on the sender itself, whether or not any target is still alive.
		ActorScript.CreateTrigger("ZhangheAT2", RedParam, Sender, Sender, Vector3.up);

		// 적끼리 서로 다가와서 스킬끝난다 -> 아무도 없는 앞쪽으로 0.2초동안 일직선으로 움직인다(지시안할시 고정)
		if (false == ActorScript.IsDead(m_target))
		{
			// With a living target the sender dashes toward it; otherwise it moves straight
			// forward the same distance.
			ActorScript.CreateMoveEventToTarget(Sender, m_target, 0.1f, 7.0f, 0.2f, false);
		}
		else
		{
			ActorScript.CreateMoveEvent(Sender, Vector3.forward, 7.0f, 0.1f);
		}

		// Clearing the flag right after the subtraction keeps End() from removing the bonus a
		// second time.
		Sender.Status.Add(StatusType.stat, ValueType.movespeed, -RedParam[Param.MoveSpeedAdd], true);//이속 감소
		m_moveSpeedAdded = false;
	}
}
