/*
 * Shield buff that absorbs damage from HITs the Receiver takes. OnBegin sets the shield to the
 * Sender's base A status scaled by Param.I per mille. Each hit drains the shield. When a hit
 * exceeds what is left, the remainder passes through and the buff removes itself by name.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 보호막 : RedBuffScript
{
    private int m_shield;

    public 보호막()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.V] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        int value = Sender.Status.GetValue(StatusType.BASE, ValueType.A);
        // Example: a base of 800 with Param.I 250 gives a shield of 800 × 0.25 = 200.
        m_shield = Mathf.RoundToInt(value * (RedParam[Param.I] / 1000.0f));

        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 3);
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

    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType)
            return;

        // A hit equal to the remaining shield is fully absorbed and leaves the buff in place with
        // 0 shield.
        if (m_shield >= battleMsg.Value)
        {
            m_shield -= battleMsg.Value;
            battleMsg.Value = 0;
        }
        else
        {
            battleMsg.Value -= m_shield;
            m_shield = 0;
            Receiver.RemoveBuff(Property.name);
        }
    }
}
