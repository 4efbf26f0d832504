/*
 * Enlarges critical hits the receiver deals by the Value8 ratio and, on each such hit, spawns a
 * trigger aimed at the struck target. OnBegin reads the ratio once and subscribes to outgoing
 * battle messages, and OnEnd unsubscribes.
 */
using UnityEngine;

public class 치명적인매력 : RedBuffScript
{
	private float m_dmgRatio;

	public override short ParamType
	{
		get { return 0; }
	}

	public 치명적인매력()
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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
	}

	public override void OnReset()
	{
	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Dmg)
			return;

		if (false == battleMsg.HasResultAttribute(ResultAttribute.Cri))
			return;

		// Value8 = 200 gives a ratio of 0.2, so a critical hit of 50 becomes RoundToInt(50 + 10) =
		// 60.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);

		ActorScript.CreateTrigger("XiaoqiaoPT2", RedParam, Receiver, battleMsg.Receiver, Vector3.up);
	}
}
