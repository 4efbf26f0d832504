/*
 * Heals the receiver by a max-HP-based ratio on start and on every repeat tick, and raises
 * physical defense while active. It removes itself once HP is full. OnBegin stores the defense
 * bonus and OnEnd subtracts the same value. A receive-battle observer is added on begin and
 * removed on end.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public partial class 강인함버프 : RedBuffScript
{
	private int m_healRatio;
	private int m_defRatio;
	private float m_dmgRatio;
	
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime()
	{
		return 0;
	}
	
	public override float GetRepeatTime()
	{
		// RepeatTime is stored in milliseconds, so 1500 gives a 1.5-second tick.
		return Property.RepeatTime / 1000f;
	}
	
	public override void OnBegin()
	{
		m_healRatio = RedParam[Param.Ratio4];
		m_defRatio = RedParam[Param.Ratio6];
		// Kept as a thousandths fraction, so 200 becomes 0.2.
		m_dmgRatio = RedParam[Param.Ratio5] / 1000f;
		
		ActorScript.Heal(Receiver, Receiver, ValueType.MAX_HP, m_healRatio);
		
		if(!string.IsNullOrEmpty(Property.fxName))
			FXPlayer.Instance.Play(Property.fxName);
		
		Receiver.Status.Add(StatusType.ABILITY, ValueType.PDEF, m_defRatio, true);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 2);
	}
	
	public override void OnRepeat() 
	{
		ActorScript.Heal(Receiver, Receiver, ValueType.MAX_HP, m_healRatio);
		
		if(!string.IsNullOrEmpty(Property.fxName))
			FXPlayer.Instance.Play(Property.fxName);

		// An HPRatio of 1 or more means full HP, so the buff removes itself by its property name.
		if(1f<=Receiver.Status.HPRatio)
		{
			Receiver.RemoveBuff(Property.name);
		}
	}

	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		// Uses the stored m_defRatio so the removal matches what OnBegin added.
		Receiver.Status.Add(StatusType.ABILITY, ValueType.PDEF, -m_defRatio, true);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);
	}
	
	public override void OnReset()
	{
	}
}
