/*
 * Area trigger that raises the attack speed of each character inside it by Gongkspd percent.
 * m_friends records who currently holds the bonus: OnEnter grants it once per character, OnLeave
 * removes it only from tracked characters, and OnEnd takes it back from everyone still tracked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shared;
using SharedEngine;

public class 원술고무트리거 : RedTriggerScript
{
	/// <summary>
	/// Characters currently holding the bonus; each appears at most once.
	/// </summary>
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
			friend.Status.Add(StatusType.AtkSpd, ValueType.Percent, -RedParam[Param.Gongkspd]);
			ActorScript.ApplyAtkSpd(friend);
		}
		m_friends.Clear();
	}

	public override void OnEnter(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();
		// A character that enters again while still tracked gets no second bonus.
		if (m_friends.Contains(target))
			return;

		target.Status.Add(StatusType.AtkSpd, ValueType.Percent, RedParam[Param.Gongkspd]);
		ActorScript.ApplyAtkSpd(target);
		m_friends.Add(target);
	}

	public override void OnLeave(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();
		// Remove returns false for an untracked character, which skips the reversal and so never
		// lowers speed that was never raised.
		if (m_friends.Remove(target)) {
			target.Status.Add(StatusType.AtkSpd, ValueType.Percent, -RedParam[Param.Gongkspd]);
			ActorScript.ApplyAtkSpd(target);
		}			
	}
	
	public override void OnRepeat(GameObject visitor)
	{
	}

	public override void OnDestroy(GameObject visitor)
	{
	}
}
