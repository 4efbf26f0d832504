/*
 * Chase-and-attack loop that runs while the actor has a target. It attacks when the target is
 * within AtkRange and otherwise moves toward it. It drops back to the "Idle" AI once the target is
 * gone. A "MoveToPos" notice from the action state resumes the AI.
 */
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIIdleScout : ActorScript, IAIScript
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
			if( !IsExistTarget( Actor))
			{
				SetAI( Actor, "Idle");
				yield break;
			}
			
			if( IsTargetInRange( Actor, Actor.AtkRange))
			{
				if( SetAction( Actor, "Attack"))
				{
					// A started attack waits GetAtkSpd(Actor) and then the 0.1 wait at the loop's
					// end; for example, 1.0 gives 1.1 between attack attempts.
					yield return SharedEngine.Suspender.Do( GetAtkSpd( Actor));
				}
			}
			else
			{
				if( SetAction( Actor, "MoveToPos"))
				{
					MoveTo( Actor, Actor.Target);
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
		switch( name)
		{
		case "MoveToPos":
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
