/*
 * Fires once when a hit would drop the receiver below the HealTeamCap/1000 fraction of its base
 * HP. It heals the receiver up to the first found enemy's HP share and hits the attacker with that
 * amount. It then plays hit effects and marks itself used. OnBegin and OnReset clear the mark so
 * it can fire again.
 */
using UnityEngine;
using SharedEngine;

//장로
public class 진법발동 : RedBuffScript
{
	private float m_activeHPRatio;
	private bool m_isInvoked;
	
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
		m_isInvoked = false;
        m_activeHPRatio = base.RedParam[Param.HealTeamCap] / 1000.0f;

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

	public override void OnReset()
	{
		m_isInvoked = false;
	}
	
	private void OnBattle(BattleMsg battleMsg)
	{
		if ( m_isInvoked )
			return;

		if (battleMsg.MsgType != BattleMsgType.DAMAGE || battleMsg.Value == 0 )
			return;

		int maxHP = Receiver.Status.GetValue(StatusType.base_, ValueType.hp);
		int finalHP = Receiver.Status.HP - battleMsg.Value;

		float hpRatio = 1.0f * finalHP / maxHP;
		if ( hpRatio < m_activeHPRatio )
		{
            // enemies[0] is used as the reference, so the result depends on the sort flags. An
            // empty result does nothing and leaves the mark clear.
            RedCharacter[] enemies = ActorScript.FindEnemies(Receiver, 100.0f, Target.SortType.INDIRECT | Target.SortType.DESC, false);
            if (enemies.Length != 0)
            {
                RedCharacter lowestEnemy = enemies[0];
                float lowestRatio = lowestEnemy.Status.HPRatio;
                // Only acts if the receiver would end no higher than that enemy's ratio. Otherwise
                // it returns without setting the mark, and a later hit can try again.
                if (hpRatio > lowestRatio)
                    return;

                // Example: base 1000 and HP 300 after a 250 hit give 50, a ratio of 0.05, below a
                // 0.2 threshold. An enemy at 0.6 gives 600, so the receiver heals 550 and the
                // attacker is hit for 600.
                int targetOriginalHp = Mathf.FloorToInt(maxHP * lowestRatio);
                int healAmount = targetOriginalHp - finalHP;

				ActorScript.Heal(Receiver, Receiver, ValueType.current_hp, healAmount);
                ActorScript.Hit(Receiver, battleMsg.Sender, ValueType.current_hp, targetOriginalHp, AtkAttribute.HP_REGEN);

                ActorScript.PlayFX(Receiver, "fx_common_hit_blunt_01");
                ActorScript.PlaySFX("sfx_common_hit_blunt_01");

                m_isInvoked = true;
            }
		}
	}
}
