using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that raises max resistance and boosts the receiver's attacks on stunned targets.
/// </summary>
public class 대장군 : RedBuffScript
{
	float m_dmgRatio;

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
		// durr is in thousandths; OnBattle shows a worked example.
		m_dmgRatio = RedParam[Param.durr] / 1000.0f;
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
		Receiver.Status.Add(StatusType.resist, ValueType.max, RedParam[Param.defr], true);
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
		Receiver.Status.Add(StatusType.resist, ValueType.max, -RedParam[Param.defr], true);
		// Both the max resistance and the observer are undone here, using the same defr value and
		// flag as OnBegin.
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion

	void OnBattle(BattleMsg battleMsg)
	{
		// Only outgoing attack messages can be boosted.
		if (battleMsg.MsgType != BattleMsgType.attack)
			return;

		// Stun is read on the struck target at the moment of the attack.
		if(battleMsg.Receiver.HasAbnormal(Abnormal.stun) == false)return ;

		// Thousandths ratio: durr 300 turns a 100 hit on a stunned target into 130.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
