/*
 * While active, raises the receiver's own Ratio stat by Value1 and enlarges damage it deals to
 * burning targets by the Value8 ratio. OnEnd subtracts Value1 and drops the OnBattle subscription.
 */
using UnityEngine;

public class 화진 : RedBuffScript
{
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 화진()
	{
	}

	public override float GetLifeTime()
	{
		return 0f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		m_dmgRatio = RedParam[Param.Value8] / 1000f;

		Receiver.Status.Add(StatusType.Self, ValueType.Ratio, RedParam[Param.Value1], true);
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
		Receiver.Status.Add(StatusType.Self, ValueType.Ratio, -RedParam[Param.Value1], false);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	public void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.Receiver.HasAbnormal(Abnormal.Burn))
			return;

		// Value8 = 300 gives a ratio of 0.3, so a hit of 20 on a burning target becomes
		// RoundToInt(20 + 6) = 26.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
