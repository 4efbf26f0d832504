using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that turns on a percent resistance bonus while a hit would leave the receiver below a
/// set share of basic HP, and turns it off again above it.
/// </summary>
public class 회피강화 : RedBuffScript
{
	/// <summary>
	/// An HP threshold, not current HP: basic HP times hpr, rounded.
	/// </summary>
	int m_hp;
	/// <summary>
	/// Starts at 0, so the first attack always computes the threshold unless basic HP is 0.
	/// </summary>
	int m_prevMaxHP;
	float m_hpRatio;
	/// <summary>
	/// True while the resist bonus is on; OnEnd reads it to take off a bonus left on.
	/// </summary>
	bool m_isUsed;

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
		m_hpRatio = RedParam[Param.hpr] / 1000.0f;
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true);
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
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
		// A bonus still on when the buff ends is taken off with it.
		if (m_isUsed)
			Receiver.Status.Add(StatusType.resist, ValueType.percent, -RedParam[Param.resr], true);
		m_isUsed = false;
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.attack)
			return;

		// The threshold is recomputed only when basic HP changes: hpr 300 with 2000 HP gives 600.
		int hp = Receiver.Status.GetValue(StatusType.hp, ValueType.basic);
		if (m_prevMaxHP != hp) {
			m_prevMaxHP = hp;
			// Rounded: 333 basic HP at 0.3 gives 99.9, stored as 100.
			m_hp = Mathf.RoundToInt(m_prevMaxHP * m_hpRatio);
		}

		// Expected HP after the hit, compared against the threshold before the damage lands.
		int expectation = Receiver.Status.HP - battleMsg.Value;
		// m_isUsed keeps the bonus from being added or removed twice in a row; when expected HP
		// equals the threshold exactly, nothing changes.
		if (m_hp < expectation && m_isUsed) {
			// Takes off the same resr that was added, so on and off always cancel.
			Receiver.Status.Add(StatusType.resist, ValueType.percent, -RedParam[Param.resr], true);
			m_isUsed = false;
		} else if (m_hp > expectation && !m_isUsed) {
			Receiver.Status.Add(StatusType.resist, ValueType.percent, RedParam[Param.resr], true);
			m_isUsed = true;
		}
	}
}
