/*
 * Dash action toward the target that stops the actor first. The clip and the move event depend on
 * BattleStyle. Range fighters use "dash_02" and 0.5 as the move's third number; everyone else uses
 * "dash_01" and 0.3. The action returns to "Idle" once the animation is done.
 */
using System;
using SharedEngine.Game;
using UnityEngine;

public class Dash : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}

	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			// The names are cached on the first call, so a later change of BattleStyle does not
			// switch the clip.
			if( CharacterTable.BattleStyle.Range == Actor.BattleStyle)
			{
				AnimNames = new string[1] { "dash_02" };
			}
			else
			{
				AnimNames = new string[1] { "dash_01" };
			}
		}
		return AnimNames;
	}

	public void OnBegin()
	{
		Stop( Actor);
		if( CharacterTable.BattleStyle.Range == Actor.BattleStyle)
		{
			CreateMoveEventToTarget( Actor, Actor.Target, 0.2f, 0f, 0.5f, false);
		}
		else
		{
			CreateMoveEventToTarget( Actor, Actor.Target, 0.2f, 0f, 0.3f, false);
		}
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
