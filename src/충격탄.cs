/*
 * When the skill is checked, picks a random enemy in range, allowing one that is already
 * attacking. The coroutine then fires the configured trigger from the sender's position at that
 * enemy. If the enemy has died by the time the coroutine runs, the actor's current target or an
 * enemy found in range is used instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SharedEngine;
using Shared;

public class 충격탄 : RedSkillScript
{
	RedCharacter m_target;
	
	public override Skill.Condition GetCondition()
	{
		m_target = ActorScript.FindEnemy(Sender, Property.range, Target.SortType.Random | Target.SortType.AllowAttacking, true, -1);
		// RedCharacter is a Unity component, so the test uses Unity's object-to-bool conversion; a
		// missing or destroyed character yields OutOfRange.
		return m_target ? Skill.Condition.Ok : Skill.Condition.OutOfRange;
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
		if (ActorScript.IsDead(m_target)) {
			if (ActorScript.IsDead(Actor.Target)) {
				m_target = ActorScript.FindEnemy(Actor, Property.range);
			} else {
				m_target = Actor.Target;
			}
		}
		
		if (!ActorScript.IsDead(m_target)) {
			ActorScript.CreateTrigger(Property.trig, RedParam, Sender, m_target, Sender.transform.position);
		}

		yield break;
	}
}
