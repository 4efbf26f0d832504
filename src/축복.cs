/*
 * Buff that raises each HEAL message the Receiver sends by Param.G per mille. The observer is
 * added with extra argument 1 in OnBegin and removed in OnEnd.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 축복 : RedBuffScript
{
    private float m_ratio;

    public 축복()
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
        m_ratio = RedParam[Param.G] / 1000.0f;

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
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }

    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HEAL != battleMsg.MsgType)
            return;

        // Max keeps the added part from going negative, so a negative ratio cannot lower a heal;
        // e.g. a ratio of 0.1 turns 200 into 220.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + Mathf.Max(0.0f, battleMsg.Value * m_ratio));
    }
}
