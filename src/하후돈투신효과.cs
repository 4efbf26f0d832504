/// <summary>
/// Timed buff lasting ifValue22 × 0.001 that zeroes every nonzero damage hit the receiver takes,
/// shows an invincible message effect for each, and adds the summed absorbed damage to Status.HP
/// when it ends.
/// </summary>
public class 하후돈투신효과 : RedBuffScript {
    //------------------------------------------------------------------------

    //------------------------------------------------------------------------
    public 하후돈투신효과() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return RedParam[Param.ifValue22] * 0.001f;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 4);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
        Receiver.Status.HP += m_accDamage;
    }

    public override void OnReset() {
        
    }

    /// <summary>
    /// Running total of absorbed damage, starting at 0; e.g. hits of 50 and 70 leave 120, added to
    /// HP in OnEnd.
    /// </summary>
    int m_accDamage;

    public void OnBattle(BattleMsg battleMsg) {
        if(battleMsg.MsgType != BattleMsgType.Damage || battleMsg.Value == 0)
            return;
        
        m_accDamage += battleMsg.Value;
        battleMsg.Value = 0;
        PlayMsgFX(Receiver, "Invincible", "Invincible");
    }
}
