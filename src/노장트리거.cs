/*
 * Trigger area that gives each friendly character inside it ifValue9 option attack power, taking
 * it back when the character leaves or the trigger ends. m_friends records who currently holds the
 * bonus, so each visitor gets it at most once.
 */
using System.Collections.Generic;
using UnityEngine;

public class 노장트리거 : RedTriggerScript
{
	//------------------------------------------------------------------------
	List<RedCharacter> m_friends = new List<RedCharacter>();

	//------------------------------------------------------------------------
	public 노장트리거()
	{
	}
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
		foreach (var friend in m_friends)
		{
			// Removes the bonus from everyone still inside, then clears the list so no references
			// remain.
			friend.Status.Add(StatusType.Option, ValueType.AttackPower, -RedParam[Param.ifValue9], true);
		}
		m_friends.Clear();
	}
	public override void OnEnter(GameObject visitor)
	{
		var friend = visitor.GetComponent<RedCharacter>();

		if (m_friends.Contains(friend))
			return;

		friend.Status.Add(StatusType.Option, ValueType.AttackPower, RedParam[Param.ifValue9], true);
		m_friends.Add(friend);
	}
	public override void OnLeave(GameObject visitor)
	{
		var friend = visitor.GetComponent<RedCharacter>();

		// Only characters actually in the list lose the bonus, so a leave without a matching enter
		// changes nothing.
		if (m_friends.Remove(friend))
		{
			friend.Status.Add(StatusType.Option, ValueType.AttackPower, -RedParam[Param.ifValue9], true);
		}
	}
	public override void OnRepeat(GameObject visitor)
	{
	}
	public override void OnDestroy(GameObject visitor)
	{
	}

}
