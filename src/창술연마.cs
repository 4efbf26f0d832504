/*
 * Attack speed stacking buff. Each physical HIT the Receiver sends adds Param.E to its ADD3 J
 * status, up to four stacks, and reapplies attack speed. Each such hit restarts a countdown of
 * Param.V milliseconds that OnUpdate runs down by Time.deltaTime. When the countdown reaches zero,
 * or when the buff ends, all stacks are removed at once.
 */
using BuffTable;
using SharedEngine;
using UnityEngine;

public class 창술연마 : RedBuffScript
{
    private const int MaxCount = 4;
    private int m_atkSpd;
    private float m_time;
    private float m_lifeTime;
    private int m_currentCount;

    public 창술연마()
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
        m_atkSpd = RedParam[Param.E];
        m_lifeTime = RedParam[Param.V] / 1000.0f;

        ActorScript.ObserveSenderBattle(Receiver, OnBattle);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
        // The countdown runs only while stacks exist, so Reset is not repeated at zero.
        if (0 >= m_currentCount)
            return;

        m_time -= Time.deltaTime;
        if (0.0f >= m_time)
            Reset();
    }

    public override void OnEnd()
    {
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);

        Reset();
    }

    public override void OnReset()
    {
        // Refreshes the countdown only when there are stacks to keep.
        if (0 < m_currentCount)
            m_time = m_lifeTime;
    }

    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType || !battleMsg.HasAtkAttribute(AtkAttribute.PHYSIC_ATK))
            return;

        // The timer is refreshed even at four stacks, so the bonus lasts while physical hits
        // continue.
        m_time = m_lifeTime;

        if (MaxCount <= m_currentCount)
            return;

        m_currentCount++;
        Receiver.Status.Add(StatusType.ADD3, ValueType.J, m_atkSpd);
        ActorScript.ApplyAtkSpd(Receiver);
    }

    private void Reset()
    {
        // All stacks are removed together; e.g. 3 stacks of 50 remove 150, then ApplyAtkSpd
        // applies the new value.
        Receiver.Status.Add(StatusType.ADD3, ValueType.J, -(m_atkSpd * m_currentCount));
        ActorScript.ApplyAtkSpd(Receiver);
        m_currentCount = 0;
    }
}
