/*
 * On each nonzero damage the receiver takes, rolls a percent chance. On success it spawns the
 * "SanzangPT3" trigger on the receiver.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 신의권능 : RedBuffScript
{
	private int m_probability;
	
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
		m_probability = RedParam[Param.Probability];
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
	}
	
	public override void OnReset()
	{
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		if(battleMsg.MsgType != BattleMsgType.DAMAGE || 
			battleMsg.Value == 0)
			return;
		
		// The int overload of Range returns 0 to 99, so Probability is a percent. With 30, rolls 0
		// to 29 pass, which is 30 of 100. A value of 100 or more always passes and 0 never does.
		int prob = UnityEngine.Random.Range(0, 100);
		
		if(prob >= m_probability)
			return;
		
		ActorScript.CreateTrigger("SanzangPT3", RedParam, Receiver, Receiver, Vector3.up);
	}
}
