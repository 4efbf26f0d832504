/*
 * Adds ARTR_Value resistance to five abnormal states and increases heals the receiver sends by
 * Ratio4 thousandths. OnEnd negates the resistances using the same parameter. It also removes the
 * sender-battle observer that OnBegin added with argument 1.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 약재연구 : RedBuffScript
{
	private float m_healRatio;
	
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
		// Stored as a fraction, so 150 becomes 0.15.
		m_healRatio = RedParam[Param.Ratio4] / 1000f;
		
		int value = RedParam[Param.ARTR_Value];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중독, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보감전, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보은폐, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보혼란, value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보질병, value);

		// Subscribed after m_healRatio is set, so the first heal already sees the bonus.
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
	}
	
	public override void OnRepeat() 
	{
	}
	
	public override void OnUpdate() 
	{
	}
	
	public override void OnEnd()
	{
		int value = RedParam[Param.ARTR_Value];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보중독, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보감전, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보은폐, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보혼란, -value);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.보보질병, -value);
		
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}
	
	public override void OnReset()
	{
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		// Only HEAL messages are changed; damage passes untouched.
		if(battleMsg.MsgType != BattleMsgType.HEAL)
		{
			return;
		}
		
		// The bonus is clamped at 0, so a negative product never lowers the heal. A 1000 heal with
		// 0.15 becomes 1150, and with -0.1 it stays 1000.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + Mathf.Max(0, battleMsg.Value * m_healRatio));
	}
}
