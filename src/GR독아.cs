/*
 * Gives the receiver a chance, on each of its attacks that carries AtkAttribute.A4, to spawn a
 * "GRLiubeiPT2" trigger on the attacked character. The chance is read once in OnBegin, and OnEnd
 * removes the battle observer.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class GR독아 : RedBuffScript
{
	int m_probability;

	public override short ParamType
	{
		get { return 0; }
	}

	public override float GetLifeTime()
	{
		return 0;
	}

	public override float GetRepeatTime()
	{
		return 0;
	}

	public override void OnBegin()
	{
		m_probability = RedParam[Param.Probability];

		ActorScript.ObserveSenderBattle(Receiver, OnBattle);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
	}

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.Attack)
			return;

		if (!battleMsg.HasAtkAttribute(AtkAttribute.A4))
			return;

		// Random.Range with int bounds returns 0 to 99, so a probability of 30 passes on rolls 0
		// to 29, about 30 percent of the time; 100 or more always passes and 0 never does.
		int probability = Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		ActorScript.CreateTrigger("GRLiubeiPT2", RedParam, Receiver, battleMsg.Receiver, battleMsg.Receiver.transform.position);
	}
}
