/*
 * Action that only names the "stun_01" clip; every callback is empty, so it never switches to
 * another action by itself and ends only when a new action is set.
 */
using SharedEngine.Game;
using UnityEngine;

public class CCStun : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}

	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { "stun_01"};
		}
		return AnimNames;
	}
	
	public void OnBegin()
	{
	}
	
	public void OnEnd()
	{
	}

	public void OnUpdate()
	{
	}
	
	public void OnDoneAnimation(int index)
	{
	}
}
