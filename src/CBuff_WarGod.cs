/*
 * Counts damage the receiver takes against a budget of Param6 thousandths of its total HP. When
 * the budget is used up, it spawns a named trigger, passing the receiver in both actor slots, and
 * starts a fresh budget on the next hit.
 */
using UnityEngine;
using SharedEngine;

public class 무신 : RedBuffScript
{
    int m_accumulateDmg;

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
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 4);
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
    }

    void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg)
        {
            return;
        }
        // Zero also means "not started": the budget is computed on the first damage and again
        // after each trigger, so a change in total HP between rounds is picked up. HP 10000 with
        // Param6 = 200 gives 2000.
        if (m_accumulateDmg == 0)
        {
            int totalHP = Receiver.Status.GetValue(StatusType.Total, ValueType.HP);
            m_accumulateDmg = Mathf.RoundToInt(totalHP * (RedParam[Param.Param6] / 1000f));
        }
        m_accumulateDmg -= battleMsg.Value;
        // Damage beyond the remaining budget does not carry into the next round, so one large hit
        // fires the trigger only once.
        if (m_accumulateDmg <= 0)
        {
            ActorScript.CreateTrigger("GuanyuPT3", RedParam, Receiver, Receiver, Vector3.up);
            m_accumulateDmg = 0;
        }
    }
}
