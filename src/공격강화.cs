using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that scales the damage of the receiver's basic attacks.
/// </summary>
public class 공격강화 : RedBuffScript
{
	/// <summary>
	/// Set in OnBegin; while it is 0 the handler leaves every hit unchanged.
	/// </summary>
	float m_dmgRatio = 0;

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
		// Thousandths: durr 200 gives 0.2, so a 100 hit becomes 120.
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

	/// <summary>
	/// Removes the handler added in OnBegin, so basic attacks stop being scaled once the buff ends.
	/// </summary>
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
		if (battleMsg.MsgType != BattleMsgType.attack) return;

		// Attacks without the basic attribute keep their original value.
		if(battleMsg.HasAtkAttribute(AtkAttribute.basic) == false)return ;
		
		// The result is rounded to a whole number: 0.2 on a 13 hit gives 15.6, which becomes 16.
		battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
	}
}
