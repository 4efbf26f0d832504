using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that raises max resistance and makes the receiver's attacks hit stunned targets harder.
/// </summary>
public class 한중왕 : RedBuffScript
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
		Receiver.Status.Add(StatusType.resist, ValueType.max, RedParam[Param.defr], true);
		// The param is in thousandths: durr 250 gives 0.25, so a 400 hit on a stunned target
		// becomes 500.
		m_dmgRatio = RedParam[Param.durr] / 1000.0f;
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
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
		// Must subtract the same defr added in OnBegin so the stat returns to its base value.
		Receiver.Status.Add(StatusType.resist, ValueType.max, -RedParam[Param.defr], true);
		// 종료 시에 한번만 호출됩니다.
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion

	public void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.attack) return;
		// Only attacks on targets that are already stunned are boosted.
		if (!battleMsg.Receiver.HasAbnormal(Abnormal.stun)) return;

		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
