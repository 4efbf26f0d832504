/*
 * Gives the receiver a chance, on each nonzero damage hit it takes, to create the ZhubajiePT3
 * trigger on itself. OnBegin reads the chance and subscribes OnBattle to received battle messages,
 * and OnEnd unsubscribes the same handler, so the two calls must stay paired.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

//저팔계
public class 간식타임 : RedBuffScript
{
	private int m_probability;
	private int m_healRatio;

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
		m_probability = base.RedParam[Param.SwapTime];//발동 확률
		m_healRatio = base.RedParam[Param.HealUpRatio];//HP 회복 비율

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
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
	}

	public override void OnReset()
	{

	}
	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.DAMAGE)
			return;

		if (battleMsg.Value == 0)
			return;

		// Integer Range(0, 100) returns 0 to 99. With a chance of 30, rolls 0 to 29 fire, about
		// 30%. A chance of 0 never fires and 100 always fires.
		int probability = UnityEngine.Random.Range(0, 100);
		if (probability >= m_probability)
			return;

		ActorScript.CreateTrigger("ZhubajiePT3", RedParam, Receiver, Receiver, Vector3.up);
	}
}
