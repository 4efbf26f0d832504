/*
 * Pre-battle behaviour for a leader. Each pass searches for an enemy within 20 units when there is
 * no target. It follows the master once the master moves or the gap exceeds 4 units. Finding a
 * target here does not change the AI.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIPrepareLeader : ActorScript, IAIScript
{
	public Component Agent
	{
		set{ SetActor( value as RedCharacter);}
	}

	public void BeginAI ()
	{
	}

	public IEnumerable<SharedEngine.Suspender> UpdateAI()	
	{
		for(;;)
		{
			// search target
			if( !IsExistTarget( Actor))
			{
				SearchEnemyInRange( Actor, Target.SortType.BestAtk, 20f, true);				
			}
			
			// move to master
			if( IsMasterMove( Actor) || 4f < GetDistance( Actor, Actor.Master))
			{
				if( SetAction( Actor, "MoveToPos"))
				{
					MoveTo( Actor, Actor.Master);
					// A started move costs 0.3 here plus the 0.1 at the end of the pass; a refused
					// MoveToPos action costs only 0.1.
					yield return SharedEngine.Suspender.Do(0.3f);
				}
			}
			
			yield return SharedEngine.Suspender.Do(0.1f);
		}
	}
	

	public void EndAI() 
	{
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
