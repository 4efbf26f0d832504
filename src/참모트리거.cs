/*
 * Area trigger that adds Arng to the attack speed of each character that enters, as a ratio.
 * Holders are tracked in m_friends, so each character gets the bonus at most once and loses it
 * exactly once, either on leaving or when the trigger ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shared;
using SharedEngine;

public class 참모트리거 : RedTriggerScript
{
	List<RedCharacter> m_friends = new List<RedCharacter>();

	public override int MaxVisitorCount
	{
		get { return Trigger.MaxVisitorCount; }
	}

	public override void OnStart()
	{
	}

	public override void OnBegin()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		foreach (var friend in m_friends) {
			friend.Status.Add(StatusType.AtkSpd, ValueType.Ratio, -RedParam[Param.Arng]);
			ActorScript.ApplyAtkSpd(friend);
		}
		// Cleared after the loop rather than inside it, because removing from a List during
		// foreach throws.
		m_friends.Clear();
	}

	public override void OnEnter(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();
		// A character that enters again while still tracked gets no second bonus.
		if (m_friends.Contains(target))
			return;

		target.Status.Add(StatusType.AtkSpd, ValueType.Ratio, RedParam[Param.Arng]);
		ActorScript.ApplyAtkSpd(target);
		m_friends.Add(target);
	}

	public override void OnLeave(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();
		// Untracked characters are skipped, so speed is never lowered without a matching raise.
		if (!m_friends.Contains(target))
			return;

		target.Status.Add(StatusType.AtkSpd, ValueType.Ratio, -RedParam[Param.Arng]);
		ActorScript.ApplyAtkSpd(target);
		m_friends.Remove(target);
	}
	
	public override void OnRepeat(GameObject visitor)
	{
	}

	public override void OnDestroy(GameObject visitor)
	{
	}
}
