/*
 * Idle behaviour for an actor that holds its ground and never moves on its own. Every 0.2 wait it
 * searches for an enemy within 20 units. When it finds one it switches to "Battle" and calls
 * SearchEnemyOfFriends with a 6-unit radius. A "Move" or "DoSkill" notice from the action state
 * resumes the AI.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIIdleKeep : ActorScript, IAIScript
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
				SearchEnemyOfFriends( Actor, 6f);				
				yield break;
			}
			else
			{
				yield return SharedEngine.Suspender.Do(0.2f);
			}
		}
	}

	public void EndAI() 
	{		
	}

	public void OnNotifyFromActionState(string name) 
	{
		switch( name)
		{
		case "Move":
		case "DoSkill":
			ResumeAI( Actor);
			break;
		}
	}


    public bool ChangeTransitionWhenSuspend(out string transition)
    {
        transition = string.Empty;        
        return false;            
	}
}
