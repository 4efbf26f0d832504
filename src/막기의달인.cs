/*
 * Heals the receiver by a max-HP ratio whenever it dodges incoming damage, then blocks further
 * heals until a timer re-arms it. OnBegin resets the armed flag and reads Ratio4. OnEnd removes
 * the observer and unregisters any pending timer so its callback does not run after the buff ends.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 막기의달인 : RedBuffScript
{
	private int m_healRatio;
	/// <summary>
	/// Pending re-arm timer. It is null when none is waiting.
	/// </summary>
	private TimeCommand m_timeCommand;
	private bool m_isUsable = true;
	
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime()
	{
		return 0;
	}
	
	public override float GetRepeatTime()
	{
		return 0;
	}
	
	public override void OnBegin()
	{
		m_isUsable = true;
		m_healRatio = RedParam[Param.Ratio4];
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, int.MaxValue);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);
		
		if(null!=m_timeCommand)
		{
			TimeCommandManager.Instance.Unregister(m_timeCommand);
		}
	}
	
	public override void OnReset()
	{
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		// Only DAMAGE messages flagged with the DODGE result count, and only while armed.
		if(battleMsg.MsgType != BattleMsgType.DAMAGE || 
			!m_isUsable || 
			!battleMsg.HasResultAttribute(ResultAttribute.DODGE))
			return;

		m_isUsable = false;

		ActorScript.Heal(Receiver, Receiver, ValueType.MAX_HP, m_healRatio, Abnormal.NONE, RedParam);

		// Registered with duration argument 1. The callback re-arms the flag and clears the
		// handle.
		m_timeCommand = TimeCommandManager.Instance.Register(1, false, true, TimerType.InGame, ()=>
		{
			m_isUsable = true;
			m_timeCommand = null;
		});
	}
}
