/*
 * Idle behaviour for a leader. Each pass it searches for an enemy within 20 units and switches to
 * "Battle" once a target exists. Otherwise it asks GetBattleAreaPos where to go and runs there at
 * a fixed speed of 16. EndAI calls ApplyMoveSpd after that fixed speed was set.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIIdleLeader : ActorScript, IAIScript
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
				yield break;
			}
			
			Vector3 pos = GetBattleAreaPos();			
			// Vector3.zero is the "no area" value here, so a zero result leaves the leader waiting
			// in place for another 0.1.
			if( Vector3.zero != pos)
			{
				if (SetAction(Actor, "MoveToPos"))
				{
					SetMoveSpd( Actor, 16f);
					MoveTo( Actor, pos);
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
