/*
 * Raises the receiver's atk stat in steps as its HP falls. Each missing tenth of base HP adds one
 * stack worth UseDistance. OnBattle predicts HP after each damage or heal message, works out the
 * stack count and applies only the difference, so m_overlapCount always equals the stacks applied.
 * OnEnd removes whatever stacks remain.
 */
using UnityEngine;
using SharedEngine;

//저팔계
public class 저팔계투지폭발 : RedBuffScript
{
	private int m_overlapCount;
	private int m_dmgRatio;
	private System.Collections.Generic.List<int> m_values = new System.Collections.Generic.List<int>();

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
		m_dmgRatio = base.RedParam[Param.UseDistance];
		//이벤트 등록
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
		//이벤트 제거
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
		// The stacks still on when the buff ends are taken off with it.
		Receiver.Status.Add(StatusType.stat, ValueType.atk, -m_dmgRatio * m_overlapCount, true);
		m_overlapCount = 0;
	}

	public override void OnReset()
	{

	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if ( battleMsg.MsgType != BattleMsgType.DAMAGE && battleMsg.MsgType != BattleMsgType.HEAL )
			return;

		int maxHP = Receiver.Status.GetValue(StatusType.base_, ValueType.hp);
		int finalHP = battleMsg.MsgType == BattleMsgType.DAMAGE ? Receiver.Status.HP - battleMsg.Value : Receiver.Status.HP + battleMsg.Value;

		float hpRatio = 1.0f * finalHP / maxHP;
		// Example: base HP 1000 and HP 800 after a 250 damage hit give 550, a ratio of 0.55.
		// CeilToInt(5.5) is 6, so overlap is 4. Full HP gives 0, and 0 HP gives 10.
		int overlap = 10 - Mathf.CeilToInt(hpRatio * 10);

		if (m_overlapCount == overlap)
			return;

		if (m_overlapCount > overlap)
		{
			// Example: dropping from 4 stacks to 2 with UseDistance 30 removes 60 atk.
			int tempCnt = m_overlapCount - overlap;
			int tempDmgValue = m_dmgRatio * tempCnt;
			Receiver.Status.Add(StatusType.stat, ValueType.atk, -tempDmgValue, true);
		}
		else if (m_overlapCount < overlap)
		{
			int tempCnt = overlap - m_overlapCount;
			int tempDmgValue = m_dmgRatio * tempCnt;
			Receiver.Status.Add(StatusType.stat, ValueType.atk, tempDmgValue, true);
		}

		m_overlapCount = overlap;
	}
}
