/*
 * Reduces large hits the receiver takes. Any damage above 10% of base HP is scaled by
 * UseDistance/1000, and smaller hits pass through unchanged.
 */
using UnityEngine;
using SharedEngine.Game;

//잠제30
public class 백전노장 : RedBuffScript
{
	private float m_dmgRatio;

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
        m_dmgRatio = base.RedParam[Param.UseDistance] / 1000.0f;

		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, true, 2);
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
		if (battleMsg.MsgType != BattleMsgType.DAMAGE)
			return;

		int maxhp = Receiver.Status.GetValue(StatusType.base_, ValueType.hp);
		// Example: base HP 1000 gives a threshold of 100. A hit of 300 with ratio 0.7 becomes 210.
		// A hit of exactly 100 is not above the threshold and stays 100.
		int threshold = Mathf.RoundToInt(maxhp * 0.1f);

		if (battleMsg.Value > threshold)
		{
			battleMsg.Value = Mathf.RoundToInt(battleMsg.Value * m_dmgRatio);
		}
	}
}
