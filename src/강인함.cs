/*
 * Watches damage taken by the receiver. When a hit would leave HP at or below a share of max HP,
 * it spawns the "MachoPT2" trigger on the receiver and then stays disarmed until a timer re-arms
 * it. OnBegin adds the observer and OnEnd removes it. Lifetime and repeat time are both 0.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 강인함 : RedBuffScript
{
	// 최대 체력의 %만큼
	private int m_hp;

	/// <summary>
	/// Armed flag. Each activation clears it, and only the timer callback sets it back.
	/// </summary>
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
	
	public void OnBattle(BattleMsg battleMsg)
	{
		if(battleMsg.MsgType != BattleMsgType.DAMAGE 
			|| !m_isUsable
			|| battleMsg.Value == 0)
			return;
		
		int maxHp = Receiver.Status.GetValue(StatusType.CUR, ValueType.MAX_HP);
		if(m_hp != maxHp)
		{
			// Ratio3 is read in thousandths. With max HP 10000 and Ratio3 300, the threshold m_hp
			// becomes 3000.
			float percent = RedParam[Param.Ratio3] / 1000f;
			m_hp = Mathf.RoundToInt(maxHp * percent);
		}
		
		// Returns while the HP left after this hit stays above the threshold. For example, HP 4000
		// taking 1500 leaves 2500, which is at or below 3000, so it activates.
		if(m_hp < Receiver.Status.HP - battleMsg.Value)
			return;
		
		ActorScript.CreateTrigger("MachoPT2", RedParam, Receiver, Receiver, Vector3.up);
		m_isUsable = false;
		
		// Registered on the in-game timer with duration argument 5. The callback only re-arms the
		// flag.
		TimeCommandManager.Instance.Register(5, false, true, TimerType.InGame, ()=>{m_isUsable = true;});
	}
}
