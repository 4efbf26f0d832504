/*
 * Action that names only the "dead_01" clip and has empty callbacks, so it never moves the actor
 * into another action by itself.
 */
using SharedEngine.Game;
using UnityEngine;

public class Dead : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}

	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[1] { "dead_01" };
		}
		return AnimNames;
	}

	public void OnBegin()
	{
	}

	public void OnUpdate()
	{
	}
	
	public void OnEnd()
	{
	}

	public void OnDoneAnimation(int index)
	{
	}
}
