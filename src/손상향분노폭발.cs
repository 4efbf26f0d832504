/*
 * While active, raises the receiver's own dodge by Value11 and enlarges damage it deals to stunned
 * targets by the Value8 ratio. OnEnd subtracts the same Value11 and drops the OnBattle
 * subscription, mirroring OnBegin.
 */
using UnityEngine;

public class 손상향분노폭발 : RedBuffScript
{
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 손상향분노폭발()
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
		Receiver.Status.Add(StatusType.Self, ValueType.Dodge, RedParam[Param.Value11], true);
		m_dmgRatio = RedParam[Param.Value8] / 1000f;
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
		Receiver.Status.Add(StatusType.Self, ValueType.Dodge, -RedParam[Param.Value11], true);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.Receiver.HasAbnormal(Abnormal.Stun))
			return;

		// Value8 is read in thousandths: Value8 = 500 turns a hit of 30 into RoundToInt(30 + 15) =
		// 45, and a negative Value8 would shrink the hit instead.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
