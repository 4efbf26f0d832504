/*
 * Grants the receiver a damage-absorbing shield sized from its own total attack power, and heals
 * it once at start. OnBegin computes the shield and registers OnBattle on battle messages the
 * receiver gets. OnBattle soaks incoming damage out of the shield, and OnEnd unregisters the
 * observer.
 */
using UnityEngine;
using SharedEngine;

public class 흡수의일격 : RedBuffScript
{
    int m_shield;

    public override short ParamType
    {
        get
        {
            return 0;
        }
    }

    public override float GetLifeTime()
    {
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return 0f;
    }

    public override void OnBegin()
    {
        int totalValue = Receiver.Status.GetValue(StatusType.Total, ValueType.AtkPower);
        // Param9 is read as thousandths: a total attack of 2000 with Param9 = 250 gives a shield
        // of 500.
        m_shield = Mathf.RoundToInt(totalValue * (RedParam[Param.Param9] / 1000f));
        // 시작부터 회복
        ActorScript.Heal(Receiver, Receiver, ValueType.AtkPower, RedParam[Param.Param7], Abnormal.None, RedParam);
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

    void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg)
        {
            return;
        }
        if (m_shield >= battleMsg.Value)
        {
            m_shield -= battleMsg.Value;
            battleMsg.Value = 0; // 메시지 변조
        }
        else
        {
            // Damage of 700 against a 500 shield lets 200 through, empties the shield and removes
            // the buff by its property name.
            battleMsg.Value -= m_shield;
            m_shield = 0;
            Receiver.RemoveBuff(Property.name);
        }
    }
}
