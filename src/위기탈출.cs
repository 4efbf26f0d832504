/*
 * Buff that reacts to the receiver taking damage by spawning a fixed-name trigger on the lowest-HP
 * enemy within 10, then disabling itself until an update-based timer of 5 fires.
 */
using SharedEngine;
using UnityEngine;

public class 위기탈출 : RedBuffScript {
    //------------------------------------------------------------------------
	bool m_isUsable = true;

	//------------------------------------------------------------------------
	public 위기탈출() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return 0;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true);

	}

	public override void OnRepeat()
	{

	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
	}

	public override void OnReset() {
        
    }

	private void OnBattle(BattleMsg battleMsg)
	{
		// Ignores non-damage messages, zero hits, hits carrying the scaled attribute, and any hit
		// during the cooldown.
		if (battleMsg.MsgType != BattleMsgType.Damage || battleMsg.Value == 0 || battleMsg.HasAtkAttribute(AtkAttribute.scaled) ||m_isUsable == false)
			return;

		var enemy = ActorScript.FindEnemy(Receiver, 10f, Target.SortType.HpLowest);
		// With no enemy in reach the cooldown is not started, so the next hit tries again.
		if (null == enemy)
			return;

		ActorScript.CreateTrigger("XiahouyuanPT2", RedParam, Receiver, enemy, Vector3.up);

		m_isUsable = false;

		SharedEngine.TimeCommandManager.Instance.Register(5f, false, true, TimerType.basedOnUpdate, () =>
		{
			m_isUsable = true;
		});
	}
}
