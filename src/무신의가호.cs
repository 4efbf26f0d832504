/*
 * On a received damage message that carries the NORMAL result attribute, rolls a percent chance
 * read from SwapTime. On success it heals the receiver by HealUpRatio and locks itself. A
 * one-second delay timer registered with TimeCommandManager clears the lock, so the heal fires at
 * most once per second.
 */
using UnityEngine;
using Shared;
using SharedEngine;

//기본전술카드
public class 무신의가호 : RedBuffScript
{
	private int m_healRatio;
	private int m_probability;

	private bool m_isUsable = true;

	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return 0.0f;
	}

	public override float GetRepeatTime()
	{
		return 0.0f;
	}

	public override void OnBegin()
	{
		m_healRatio = base.RedParam[Param.HealUpRatio];//HP 회복 비율
		m_probability = base.RedParam[Param.SwapTime];//발동 확률
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, true);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
	}

	public override void OnReset()
	{

	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.DAMAGE || !m_isUsable || !battleMsg.HasResultAttribute(ResultAttribute.NORMAL))
			return;

		int probability = UnityEngine.Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		// The lock is set before the heal, so any damage that arrives before the timer runs is
		// ignored.
		m_isUsable = false;

		ActorScript.Heal(Receiver, Receiver, ValueType.hp, m_healRatio, Abnormal.NONE, RedParam);//HP 회복

		SingleTon<TimeCommandManager>.Instance.Register(1.0f, false, true, TimerType.DELAY, () =>
		{
			m_isUsable = true;
		});
	}
}
