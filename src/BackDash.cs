/*
 * Back-dash action. It stops the actor and starts a move event relative to Actor.Target using half
 * of AtkRange (3 for a range of 6). It forces the animation length to 0.4, then switches to "Idle"
 * once the animation is done.
 */
using SharedEngine.Game;
using UnityEngine;

public class BackDash : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}

	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[] { "backdash_01" };
		}
		return AnimNames;
	}

	public void OnBegin()
	{
		Stop( Actor);
		CreateMoveEventToTarget( Actor, Actor.Target, 0.4f, Actor.AtkRange / 2f, 0.3f, true);
		SetAnimLength( Actor, 0.4f);
	}
	
	public void OnEnd()
	{
	}

	public void OnUpdate()
	{
		if( IsDoneAnim( Actor))
		{
			SetAction( Actor, "Idle");
		}
	}

	public void OnDoneAnimation(int index)
	{
	}
}
