/*
 * Action that names only the "pull_01" clip, without a BoneBaseName prefix, and switches to the
 * "Finish" action as soon as IsDoneAnim reports it done; OnBegin and OnEnd are empty.
 */
using SharedEngine.Game;
using UnityEngine;

public class CCPull : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}
	
	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { "pull_01"};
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
		if( IsDoneAnim( Actor))
		{
			SetAction( Actor, "Finish");
		}
	}
	
	public void OnDoneAnimation(int index)
	{
	}
}
