/*
 * Gives each normal attack the receiver deals a Value24 percent chance to spawn a trigger aimed at
 * the struck target. The chance is read once in OnBegin, and OnEnd removes the OnBattle
 * subscription to outgoing battle messages.
 */
using UnityEngine;

public class 화염천부 : RedBuffScript
{
	private int m_probability;

	public override short ParamType
	{
		get { return 0; }
	}

	public 화염천부()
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
		m_probability = RedParam[Param.Value24];

		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, int.MaxValue);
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

		if (false == battleMsg.HasAtkAttribute(AtkAttribute.Normal))
			return;

		// Random here is UnityEngine.Random, whose integer Range excludes 100, so Value24 = 0
		// never fires and 100 always does.
		int probability = Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		ActorScript.CreateTrigger("XushuPT3", RedParam, Receiver, battleMsg.Receiver, Vector3.up);
	}
}
