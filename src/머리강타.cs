/*
 * Boosts the damage the receiver deals when it keeps hitting the same target. OnBattle watches
 * outgoing damage messages and keeps the last receiver and a stack count capped at three. The
 * count resets whenever the target changes.
 */
using UnityEngine;
using SharedEngine.Game;

//장비
public class 머리강타 : RedBuffScript
{
	private const int MaxOverlapCnt = 3;

	private RedCharacter m_target;
	private int m_overlapCnt;
	private float m_dmgRatio;

	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return Property.LifeTime / 1000.0f;
	}

	public override float GetRepeatTime()
	{
		return 0.0f;
	}
	
	public override void OnBegin()
	{
		m_dmgRatio = base.RedParam[Param.UseDistance] / 1000.0f;
		ActorScript.ObserveSenderBattle(Receiver, this.OnBattle, true, 1);
	}
	
	public override void OnRepeat()
	{
	}
	
	public override void OnUpdate()
	{

	}
	
	public override void OnEnd()
	{
		ActorScript.ObserveSenderBattle(Receiver, this.OnBattle, false);
	}
	
	public override void OnReset()
	{
		
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if ( battleMsg.MsgType != BattleMsgType.DAMAGE )
			return;

		if ( m_target != battleMsg.Receiver)
		{
			m_target = battleMsg.Receiver;
			m_overlapCnt = 0;
		}

		m_overlapCnt = Mathf.Min(m_overlapCnt + 1, MaxOverlapCnt);
		// With UseDistance 100 the ratio is 0.1. A third hit on the same target with Value 200
		// adds round(200 × 0.3) = 60, making 260. Later hits stay at 0.3.
		int value = Mathf.RoundToInt(battleMsg.Value * (m_dmgRatio * m_overlapCnt));
		battleMsg.Value += value;
	}
}
