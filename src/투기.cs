/*
 * Stacking buff: each critical attack the receiver deals adds one stack of Value13 dodge and
 * Value4 attack speed, up to MaxCount, and resets a shared timer of Value22 milliseconds. OnUpdate
 * counts the timer down and removes all stacks at once when it runs out. OnEnd zeroes the timer
 * and calls OnUpdate to clear the stacks immediately.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 돌진버프

public class 투기 : RedBuffScript
{
	const int MaxCount = 4;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	int m_atkSpd;
	int m_dodge;
	float m_time;
	float m_lifeTime;
	int m_currentCount;

	public override void OnBegin()
	{
		m_atkSpd = RedParam[Param.Value4];
		m_dodge = RedParam[Param.Value13];
		m_lifeTime = RedParam[Param.Value22] / 1000f;

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, int.MaxValue);
	}
	public override void OnRepeat() {}
	public override void OnUpdate()
	{
		// With no stacks there is nothing to time, so the timer is not ticked.
		if(0 >= m_currentCount)
			return;

		m_time -= Time.deltaTime;
		if(0f >= m_time)
		{
			// The whole stack total comes off at once, so 3 stacks of 10 dodge subtract 30.
			Receiver.Status.Add(StatusType.Atk, ValueType.Dodge, -(m_dodge * m_currentCount));
			Receiver.Status.Add(StatusType.Atk, ValueType.Speed, -(m_atkSpd * m_currentCount));
			m_currentCount = 0;
			ActorScript.ApplyAtkSpd(Receiver);
		}
	}
	public override void OnEnd()
	{
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
		// Stacks still on when the buff ends expire with it.
		m_time = 0f;
		OnUpdate();
	}
	public override void OnReset() {}

	void OnBattle(BattleMsg battleMsg)
	{
		if(BattleMsgType.Attack != battleMsg.MsgType)
			return;

		if(!battleMsg.HasAtkAttribute(AtkAttribute.Critical))
			return;

		// The timer refreshes even at the cap, so repeated criticals keep four stacks alive
		// without adding more.
		m_time = m_lifeTime;

		if(MaxCount <= m_currentCount)
			return;

		++m_currentCount;
		Receiver.Status.Add(StatusType.Atk, ValueType.Dodge, m_dodge);
		Receiver.Status.Add(StatusType.Atk, ValueType.Speed, m_atkSpd);
		ActorScript.ApplyAtkSpd(Receiver);
	}
}
