/*
 * Buff that adds Param.C to the Receiver's ADD2 A status. For HIT messages the Receiver sends to a
 * target with the 독 abnormal, it raises the damage by Param.H per mille. The observer is added
 * with extra argument 1 in OnBegin and removed in OnEnd together with the stat.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 학문연구 : RedBuffScript
{
    private float m_dmgRatio;

    public 학문연구()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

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
        Receiver.Status.Add(StatusType.ADD2, ValueType.A, RedParam[Param.C], true);

        m_dmgRatio = RedParam[Param.H] / 1000.0f;

        ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.A, -RedParam[Param.C], false);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }

    public void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType)
            return;

        // Hits on targets without 독 keep their value.
        if (!battleMsg.Receiver.HasAbnormal(Abnormal.독))
            return;

        // Example: Param.H 150 gives a ratio of 0.15, so a 200 hit becomes RoundToInt(230) = 230.
        int value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));

        battleMsg.Value = value;
    }
}
