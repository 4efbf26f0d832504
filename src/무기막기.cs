using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Timed shield sized from the receiver's max HP that absorbs hits; it spawns a trigger when it
/// ends.
/// </summary>
public class 무기막기 : RedBuffScript
{
	int m_shield;
	/// <summary>
	/// Remaining shield; m_shield keeps the starting amount so OnReset can refill it.
	/// </summary>
	int m_currentShield;

	#region Implementations
	
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime() { return Property.LifeTime / 1000.0f; }
	
	public override float GetRepeatTime() { return 0f; }
	
	public override void OnBegin()
	{
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
		int hp = Receiver.Status.GetValue(StatusType.hp, ValueType.max);
		// Thousandths: hpRatio 150 with 4000 max HP gives a shield of 600.
		m_shield = Mathf.RoundToInt(hp * (RedParam[Param.hpRatio] / 1000f));
		m_currentShield = m_shield;
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 3);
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
		// The trigger fires on every end, both when the shield breaks and when it times out.
		ActorScript.CreateTrigger("ZhanghePT22", RedParam, Receiver, Receiver, Vector3.up);
	}
	
	/// <summary>
	/// A restack refills the shield to the amount computed in OnBegin; max HP is not read again.
	/// </summary>
	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
		m_currentShield = m_shield;
	}
	
	#endregion

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.attack)
			return;

		// A hit the shield can fully cover is cancelled; a bigger hit breaks the shield, the rest
		// goes through, and the buff removes itself.
		if (m_currentShield >= battleMsg.Value) {
			// A hit that exactly matches the shield leaves 0 but keeps the buff until the next
			// nonzero hit.
			m_currentShield -= battleMsg.Value;
			battleMsg.Value = 0;
		} else {
			// Example: with 200 shield left, a 500 hit lets 300 through.
			battleMsg.Value -= m_currentShield;
			m_currentShield = 0;
			Receiver.RemoveBuff(Property.name);
		}
	}
}
