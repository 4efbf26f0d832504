/*
 * Raises the receiver's attack power and attack speed ratios by Param3 and Param4 for the buff's
 * lifetime. Both values are stored at begin, so OnEnd subtracts exactly what was added, even if
 * RedParam changes meanwhile. ApplyAtkSpd is called after each speed change.
 */
using UnityEngine;
using SharedEngine;

public class 분노점화 : RedBuffScript
{
    int m_atk;
    int m_atkSpd;

    public override short ParamType { get { return 0; } }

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
        m_atk = RedParam[Param.Param3];
        m_atkSpd = RedParam[Param.Param4];
        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkPower, m_atk);
        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkSpd, m_atkSpd);
        ActorScript.ApplyAtkSpd(Receiver);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkPower, -m_atk);
        Receiver.Status.Add(StatusType.Ratio, ValueType.AtkSpd, -m_atkSpd);
        ActorScript.ApplyAtkSpd(Receiver);
    }

    public override void OnReset()
    {
    }
}
