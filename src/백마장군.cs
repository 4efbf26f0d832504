/*
 * Buff that adds Param.M to the Receiver's ADD2 G status. For HIT messages the Receiver sends to a
 * target with the 혼돈 abnormal, it raises the damage by Param.H per mille. The sender observer is
 * added with extra argument 1 in OnBegin and removed in OnEnd together with the stat.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 백마장군 : RedBuffScript
{
    private float m_dmgRatio;

    public 백마장군()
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
        Receiver.Status.Add(StatusType.ADD2, ValueType.G, RedParam[Param.M], true);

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
        Receiver.Status.Add(StatusType.ADD2, ValueType.G, -RedParam[Param.M]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }

    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType)
            return;

        // Hits on targets without 혼돈 keep their value.
        if (!battleMsg.Receiver.HasAbnormal(Abnormal.혼돈))
            return;

        // Example: Param.H 200 gives a ratio of 0.2, so a 150 hit becomes RoundToInt(150 + 30) =
        // 180.
        int value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));

        battleMsg.Value = value;
    }
}
