/*
 * Basic attack action. GetAnimNames builds and caches AtkAnimCount clip names,
 * "<BoneBaseName>_attack_01" onward. OnBegin applies attack speed and faces the target. OnUpdate
 * restarts the animation each time it finishes, and every finished clip turns the actor toward the
 * target again.
 */
using SharedEngine.Game;
using UnityEngine;

public class Attack : ActorScript, IActionScript
{
	public Component Agent
	{
		set{SetActor(value as RedCharacter);}
	}

	public string[] GetAnimNames()
	{
		if ( AnimNames == null)
		{
			AnimNames = new string[AtkAnimCount];
			for (int i = 0;  i < AnimNames.Length ; ++i )
			{
				AnimNames[ i] = string.Format( "{0}_attack_{1:00}", BoneBaseName, i+1);
			}
		}
		return AnimNames;
	}

	public void OnBegin()
	{
		ApplyAtkSpd( Actor);
		LookAt( Actor, Actor.Target);
	}
	
	public void OnUpdate()
	{
		if( IsDoneAnim( Actor))
		{
			ResetAnim( Actor);
		}
	}
	
	public void OnEnd()
	{
	}

	public void OnDoneAnimation( int index)
	{			
		LookAt( Actor, Actor.Target);			
	}
}
