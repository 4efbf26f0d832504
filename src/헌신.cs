/*
 * The receiver gets a shield sized from the sender's max HP that absorbs incoming attack damage. A
 * durr-scaled share of each absorbed amount is sent to the buff's sender as a pure, direct attack
 * message. The buff removes itself once the shield is used up. OnBegin registers the handler and
 * OnEnd unregisters it.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 헌신 : RedBuffScript
{
	int m_shield;
	float m_dmgRatio;

	#region Implementations
	
	public override short ParamType { get { return 0; } }
	
	public override float GetLifeTime() { return Property.LifeTime / 1000.0f; }
	
	public override float GetRepeatTime() { return 0f; }
	
	public override void OnBegin()
	{
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
		m_dmgRatio = RedParam[Param.durr] / 1000f;
		int hp = Sender.Status.GetValue(StatusType.hp, ValueType.max);
		float shieldRatio = RedParam[Param.hpRatio] / 1000f;
		// The shield comes from the sender's max HP, not the receiver's: 5000 max HP with hpRatio
		// 200 gives 1000.
		m_shield = Mathf.RoundToInt(hp * shieldRatio);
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

		// Nothing is absorbed or shared when the hit is zero or the shield is already spent.
		if (battleMsg.Value == 0 || m_shield == 0)
			return;

		int sharedDamage = 0;
		if (m_shield >= battleMsg.Value) {
			m_shield -= battleMsg.Value;
			sharedDamage = battleMsg.Value;
			battleMsg.Value = 0;
		} else {
			sharedDamage = m_shield;
			battleMsg.Value -= m_shield;
			m_shield = 0;
			Receiver.RemoveBuff(Property.name);
		}

		if (Sender.IsDead()) return;

		// Example: 1000 absorbed with durr 500 becomes a 500 attack queued to the sender.
		sharedDamage = Mathf.RoundToInt(sharedDamage * m_dmgRatio);
		var damageMsg = BattleMsg.Create(battleMsg.Sender, Sender, BattleMsgType.attack, Abnormal.none, RedParam, AtkAttribute.pure | AtkAttribute.direct);
		damageMsg.Value = sharedDamage;
		Sender.EnqueueBattleMsg(damageMsg);
	}
}
