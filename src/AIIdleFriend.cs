/*
 * Idle behaviour for an actor that follows its master. On each pass of the loop it searches for
 * the best-attack enemy within 20 units if it has no target. Once a target exists it hands control
 * to the "Battle" AI. Otherwise it walks toward the master whenever the master is moving or is
 * more than 6 units away.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIIdleFriend : ActorScript, IAIScript
{
	public Component Agent
	{
		set{ SetActor( value as RedCharacter);}
	}

	public void BeginAI ()
	{
		SetAction( Actor, "Idle");
	}

	public IEnumerable<SharedEngine.Suspender> UpdateAI()
	{
		for(;;)
		{
			// target, move master
			if( !IsExistTarget( Actor))
			{
				SearchEnemyInRange( Actor, Target.SortType.BestAtk, 20f, true);
			}			
			
			if( IsExistTarget( Actor))
			{
				SetAI( Actor, "Battle");
				// yield break ends this enumerator, so the loop stops here instead of running on
				// beside the Battle AI.
				yield break;
			}
			else if( IsMasterMove( Actor) ||  6f < GetDistance( Actor, Actor.Master))
			{
				
				if (SetAction(Actor, "MoveToPos"))
				{
					// The follower moves at its master's speed while this AI runs, and EndAI calls
					// ApplyMoveSpd when it ends.
					SetMoveSpd( Actor, GetMoveSpd( Actor.Master));
					MoveTo( Actor, Actor.Master);
					yield return SharedEngine.Suspender.Do(0.1f);
				}
				else
				{
					yield return SharedEngine.Suspender.Do(0.1f);
				}
			}
			else
			{
				yield return SharedEngine.Suspender.Do(0.1f);
			}				
		}
	}

	public void EndAI() 
	{
		ApplyMoveSpd( Actor);
	}

	public void OnNotifyFromActionState(string name) 
	{
		
	}

    public bool ChangeTransitionWhenSuspend(out string transition)
    {
        transition = string.Empty;        
        return false;            
	}
}
