/*
 * Idle state for the world boss. BeginAI starts the idle_01 clip. Each run of UpdateAI looks once
 * for the closest enemy within AtkRange. If it finds one it switches to the "BossBattle" AI;
 * otherwise it waits 0.3 and ends without looping.
 */
using SharedEngine;
using System.Collections;
using SharedEngine.Game;
using UnityEngine;
using System.Collections.Generic;

public class AIWorldBossIdle : ActorScript, IAIScript
{
	public Component Agent
	{
		set{ SetActor( value as RedCharacter);}
	}

	public void BeginAI ()
	{
		PlayAnim( Actor, string.Format( "{0}_idle_01", BoneBaseName));
	}

	public IEnumerable<SharedEngine.Suspender> UpdateAI()
	{
		RedCharacter enemy = FindEnemy( Actor, Actor.AtkRange, Target.SortType.Closely, false);
		if( null != enemy)
		{
			SetAI( Actor, "BossBattle");
			yield break;
		}

		yield return SharedEngine.Suspender.Do( 0.3f);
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
