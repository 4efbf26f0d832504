/*
 * Holds the actor in a move-to-position state. BeginAI clears the target, then every 0.1 wait the
 * loop checks IsMoveToPos. It hands control to the "Idle" AI as soon as that check fails.
 */
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIMoveToPos : ActorScript, IAIScript
{
	public Component Agent
	{
		set{ SetActor( value as RedCharacter);}
	}

	public void BeginAI ()
	{
		// Clearing the target on entry means the actor carries no earlier target through the move.
		ResetTarget( Actor);
	}

	public IEnumerable<SharedEngine.Suspender> UpdateAI()
	{
		for(;;)
		{
			if( !IsMoveToPos( Actor))
			{
				SetAI( Actor, "Idle");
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
