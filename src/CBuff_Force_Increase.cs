/*
 * Gives the receiver stacking attack power and attack speed bonuses as its HP falls. For each
 * damage or heal message it receives, OnBattle predicts the HP after the message and counts how
 * many tenth-of-total-HP marks that HP is at or below. It then adds or removes Param3 attack ratio
 * and Param4 base attack speed for each mark of change. m_buffCnt holds the number of steps
 * applied, so OnEnd can subtract exactly what remains.
 */
using UnityEngine;
using System.Collections.Generic;
using SharedEngine;

public class 투지증가 : RedBuffScript
{
    int m_buffCnt; // 버프 횟수
    int m_prevTotalHP; // 이전 전체 HP
    /// <summary>
    /// Nine marks at one to nine tenths of total HP, in ascending order, rebuilt whenever total HP
    /// changes.
    /// </summary>
    List<int> m_values = new List<int>();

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
        ActorScript.ObserveRecvBattle(Receiver, OnBattle);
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
        // The steps still active when the buff ends are taken off with it.
        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkPower, -RedParam[Param.Param3] * m_buffCnt);
        Receiver.Status.Add(StatusType.Base, ValueType.AtkSpd, -RedParam[Param.Param4] * m_buffCnt);
        ActorScript.ApplyAtkSpd(Receiver);
        m_buffCnt = 0;
    }

    public override void OnReset()
    {

    }

    void OnBattle(BattleMsg battleMsg)
    {
        if(battleMsg.MsgType != BattleMsgType.Dmg && battleMsg.MsgType != BattleMsgType.Heal)
        {
            return;
        }
        int totalHP = Receiver.Status.GetValue(StatusType.Total, ValueType.HP);
        // m_prevTotalHP starts at zero, so the first message builds the list unless total HP is
        // itself zero. With zero total HP the list stays empty and no step is ever reached.
        if(m_prevTotalHP != totalHP)
            {
            m_prevTotalHP = totalHP;
            m_values.Clear();
            // Integer division: a total HP of 1005 gives a tenth of 100 and marks 100, 200, …,
            // 900.
            int tenth = totalHP / 10;
            for(int rank = 1; rank < 10; rank++)
            {
                m_values.Add(tenth * rank);
            }
        }

        int nextHP = 0;
        if(battleMsg.MsgType == BattleMsgType.Dmg)
        {
            nextHP = Receiver.Status.HP - battleMsg.Value;
        }
        else if (battleMsg.MsgType == BattleMsgType.Heal)
        {
            nextHP = Receiver.Status.HP + battleMsg.Value;
        }

        // Counts the marks at or above the projected HP. With marks 100…900 and a projected HP of
        // 250, the seven marks 300…900 are reached.
        List<int> reached = m_values.FindAll(rhs => nextHP <= rhs);
        if(reached.Count == m_buffCnt)
        {
            return; // 변경없이
        }
        int diff = 0;
        int atk = 0;
        int atkSpd = 0;
        // Healing back past marks lowers the count. Going from 7 to 5 reached marks removes 2 ×
        // Param3 attack and 2 × Param4 attack speed.
        if(reached.Count < m_buffCnt)
        {
            diff = m_buffCnt - reached.Count;
            atk = RedParam[Param.Param3] * diff * -1;
            atkSpd = RedParam[Param.Param4] * diff * -1;
        }
        else if (reached.Count > m_buffCnt)
        {
            diff = reached.Count - m_buffCnt;
            atk = RedParam[Param.Param3] * diff;
            atkSpd = RedParam[Param.Param4] * diff;
        }

        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkPower, atk);
        Receiver.Status.Add(StatusType.Base, ValueType.AtkSpd, atkSpd);
        ActorScript.ApplyAtkSpd(Receiver);
        // Stores the new count so the next message, and OnEnd, work from the steps actually
        // applied.
        m_buffCnt = reached.Count;
    }

}
