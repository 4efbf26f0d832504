/*
 * Idle behaviour that never searches and never moves. Every 0.1 wait it only checks whether the
 * actor already has a target, and switches to "Battle" once it does. Since this class assigns no
 * target itself, it reacts only after other code sets one.
 */
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIIdleLeaderNoAuto : ActorScript, IAIScript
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
			if( IsExistTarget( Actor))
			{
				SetAI( Actor, "Battle");
				yield break;
			}
			else
			{
				yield return SharedEngine.Suspender.Do(0.1f);
			}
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
