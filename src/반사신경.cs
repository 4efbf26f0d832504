/*
 * Stacking buff. Each nonzero HIT the Receiver takes adds Param.M to its ADD3 H status, up to five
 * stacks. A 2 second timer registered with TimeCommandManager removes all stacks at once when it
 * fires, and each qualifying hit, including hits at the cap, restarts that timer. OnEnd removes
 * the observer, any pending timer and any remaining stacks.
 */
using BuffTable;
using Shared;
using SharedEngine;

public class 반사신경 : RedBuffScript
{
    private const int MaxOverlapCount = 5;
    private const float LifeTime = 2.0f;
    private int m_overlapCnt;
    private int m_dodge;
    private TimeCommand m_timeCommand;

    public 반사신경()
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
        m_dodge = RedParam[Param.M];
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

        // Stacks exist only while a timer is pending, so cleanup happens only when one is
        // registered.
        if (null != m_timeCommand)
        {
            SingleTon<TimeCommandManager>.Instance.Unregister(m_timeCommand);
            if (0 != m_overlapCnt)
            {
                // Removes m_overlapCnt stacks of m_dodge together; e.g. 3 stacks of 40 remove 120.
                Receiver.Status.Add(StatusType.ADD3, ValueType.H, -(m_overlapCnt * m_dodge));
            }
            m_overlapCnt = 0;
            m_timeCommand = null;
        }
    }

    public override void OnReset()
    {
    }

    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType || 0 == battleMsg.Value)
            return;

        // At five stacks no more bonus is added, but the timer is still refreshed.
        if (MaxOverlapCount == m_overlapCnt)
        {
            UpdateTimeCommand();
            return;
        }
        ++m_overlapCnt;

        Receiver.Status.Add(StatusType.ADD3, ValueType.H, RedParam[Param.M]);
        UpdateTimeCommand();
    }

    private void UpdateTimeCommand()
    {
        if (null != m_timeCommand)
            SingleTon<TimeCommandManager>.Instance.Unregister(m_timeCommand);

        m_timeCommand = SingleTon<TimeCommandManager>.Instance.Register(LifeTime, false, true, TimerType.DELTA_TIME, () =>
        {
            Receiver.Status.Add(StatusType.ADD3, ValueType.H, -(m_overlapCnt * m_dodge));
            m_overlapCnt = 0;
            m_timeCommand = null;
        });
    }
}
