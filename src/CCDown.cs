/*
 * Action that stops the actor on begin, names only the "down_01" clip, and hands over to the
 * "Finish" action once IsDoneAnim reports that clip done; OnEnd does nothing.
 */
using SharedEngine.Game;
using UnityEngine;

public class CCDown : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}
	
	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { "down_01"};
		}
		return AnimNames;
	}
	
	public void OnBegin()
	{
		Stop( Actor);
	}

	public void OnUpdate()
	{
		if( IsDoneAnim( Actor))
		{
			SetAction( Actor, "Finish");
		}
	}
	
	public void OnEnd()
	{
	}

	public void OnDoneAnimation(int index)
	{
	}
}
