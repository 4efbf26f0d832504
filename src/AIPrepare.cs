/*
 * Pre-battle behaviour. On each pass it searches for an enemy within 20 units if it has none. It
 * walks toward the master when the master moves or is more than 4 units away. It never switches AI
 * itself.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIPrepare : ActorScript, IAIScript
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
					// After a started move the pass waits 0.3 plus the shared 0.1 below, 0.4 in
					// all; if SetAction fails, only the 0.1 applies.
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
