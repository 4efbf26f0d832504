/*
 * Attack action driven by the player. Attacks repeat while the attack button is held and fall back
 * to the "Idle" action when the button is released or no target remains. On begin and after each
 * clip, the current target is kept only while it is within AtkRange. Otherwise the action searches
 * that range for the best-attack enemy and snaps to face it.
 */
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Input;
using UnityEngine;

public class AttackBtn : ActorScript, IActionScript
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
		
		if( false == IsTargetInRange( Actor, Actor.AtkRange))
		{
			SetTarget();
		}
		else
		{
			LookAtImmediate( Actor, Actor.Target.transform);
		}
	}
	
	public void OnUpdate()
	{		
		if( !IsDoneAnim( Actor))
			return;
		
		if( IsPressAttackButton())
		{
			ResetAnim( Actor);
		}
		else
		{
			SetAction( Actor, "Idle");
		}
	}
	
	public void OnEnd()
	{
	}

	public void OnDoneAnimation(int index)
	{
		if( !IsPressAttackButton())
		{
			SetAction( Actor, "Idle");
		}
		else
		{
			// A target that died or left AtkRange is dropped before searching, so the search can
			// replace it with a nearer one.
			if( false == IsExistTarget( Actor) || false == IsTargetInRange( Actor, Actor.AtkRange))
			{
				ResetTarget( Actor);

				SetTarget();
			}

			if( false == IsExistTarget( Actor))
			{
				SetAction( Actor, "Idle");
			}
		}
	}

	private void SetTarget()
	{
		SearchEnemyInRange( Actor, Target.SortType.BestAtk, Actor.AtkRange, true);
		
		// lookAt
		if( true == IsExistTarget( Actor))
		{
			LookAtImmediate( Actor, Actor.Target.transform);
		}
	}
	
	private bool IsPressAttackButton()
	{
		VirtualSignal attackSignal = VirtualInput.GetSignal( SignalCode.Attack);
		// Only the Hold state counts as pressed; any other state of the attack signal ends the
		// chain of attacks.
		return SignalState.Hold == attackSignal.CurrentState;
	}
}
