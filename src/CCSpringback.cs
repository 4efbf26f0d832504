/*
 * Action that names only the "backstrong_01" clip, with no BoneBaseName prefix, and switches to
 * the "Finish" action once IsDoneAnim reports it done; OnBegin and OnEnd do nothing.
 */
using SharedEngine.Game;
using UnityEngine;

public class CCSpringback : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}
	
	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { "backstrong_01"};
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
