/*
 * While active, raises the receiver's own Cri stat by Value16 and enlarges damage it deals to
 * targets under Pain by the Value8 ratio. OnEnd subtracts the same Value16 and removes the
 * OnBattle subscription.
 */
using UnityEngine;

public class 치명적인행동 : RedBuffScript
{
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 치명적인행동()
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
		Receiver.Status.Add(StatusType.Self, ValueType.Cri, RedParam[Param.Value16], true);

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
		Receiver.Status.Add(StatusType.Self, ValueType.Cri, -RedParam[Param.Value16], true);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.Receiver.HasAbnormal(Abnormal.Pain))
			return;

		// Value8 = 100 gives a ratio of 0.1, so a hit of 25 becomes RoundToInt(27.5) = 28.
		// Mathf.RoundToInt sends halves to the even neighbour, so 26.5 would give 26.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
