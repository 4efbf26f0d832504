/*
 * While active, raises the receiver's own attack by Value3 and enlarges damage it deals to stunned
 * targets. OnEnd undoes exactly what OnBegin added, subtracting the same Value3 and removing the
 * OnBattle subscription from outgoing battle messages.
 */
using UnityEngine;

public class 고정도 : RedBuffScript
{
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 고정도()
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
		Receiver.Status.Add(StatusType.Self, ValueType.Atk, RedParam[Param.Value3], true);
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
		Receiver.Status.Add(StatusType.Self, ValueType.Atk, -RedParam[Param.Value3], true);
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	public void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.Receiver.HasAbnormal(Abnormal.Stun))
			return;

		// Value8 is read in thousandths, so Value8 = 250 gives a ratio of 0.25, and a hit of 40
		// becomes RoundToInt(40 + 10) = 50.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
