using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that, on some basic attacks, adds extra damage and spawns a trigger on the struck unit.
/// </summary>
public class 상처내기 : RedBuffScript
{
	float m_dmgRatio = 0;
	int m_probability;

	#region Implementations

	public override short ParamType { get { return 0; } }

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
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
		m_probability = RedParam[Param.prob];
		// durr is in thousandths and is converted once here, then reused for every hit.
		m_dmgRatio = RedParam[Param.durr] / 1000.0f;
		// Only the Receiver's outgoing battle messages reach OnBattle, and OnEnd detaches the same
		// handler.
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
	}

	public override void OnRepeat()
	{
		// repeatTime 마다 호출됩니다. repeatTime이 0이면 매 프레임마다 호출됩니다.
	}

	public override void OnUpdate()
	{
		// GetLifeTime()이 0이면 매 프레임마다 호출됩니다.
	}

	public override void OnEnd()
	{
		// 종료 시에 한번만 호출됩니다.
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion
	void OnBattle(BattleMsg battleMsg)
	{
		// Non-attack messages and non-basic attacks leave the value untouched and use no roll.
		if (battleMsg.MsgType != BattleMsgType.attack)
			return;

		if (battleMsg.HasAtkAttribute(AtkAttribute.basic) == false)
			return;

		// Roll is 0..99, so prob is a percent chance; prob 0 never fires.
		int probability = Random.Range(0, 100);
		// A prob of 100 or more always fires.
		if (probability >= m_probability) return;
		
		// Thousandths ratio: durr 500 turns a 200 hit into 300.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);

		// The trigger is created only when the roll succeeds, after the damage has been raised.
		ActorScript.CreateTrigger("LuxunPT3", RedParam, Receiver, battleMsg.Receiver, Vector3.up);
	}
}
