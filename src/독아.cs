using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that, on some of the receiver's basic attacks, spawns a trigger at the struck unit's
/// position.
/// </summary>
public class 독아 : RedBuffScript
{
	// 변수들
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
		m_probability = RedParam[Param.prob];
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true);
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


	#region Event Handlers

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.attack) return;
		if (!battleMsg.HasAtkAttribute(AtkAttribute.basic)) return;
		// Random.Range with ints excludes the upper bound, so the roll is 0..99 and prob is a
		// percent: prob 30 passes on rolls 0..29, prob 0 never fires, 100 or more always fires.
		int probability = Random.Range(0, 100);
		if (probability >= m_probability) return;
		// The trigger is placed at the struck unit, not at the attacker.
		ActorScript.CreateTrigger("LiubeiPT2", RedParam, Receiver, battleMsg.Receiver, battleMsg.Receiver.transform.position);
	}

	#endregion
}
