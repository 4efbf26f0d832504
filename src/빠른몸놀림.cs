/*
 * Buff that raises the receiver's attack speed by a RedParam amount for Property.LifeTime, divided
 * by 1000 to give seconds. OnEnd subtracts the same stored amount, and both ends call ApplyAtkSpd.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 빠른몸놀림 : RedBuffScript
{
    private int m_atkSpd;

    public override short ParamType { get { return 0;} }

    public override float GetLifeTime()
    {
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // Kept in a field so OnEnd removes exactly the amount added here.
        m_atkSpd = RedParam[Param.a];
        Receiver.Status.Add(StatusType.Buff, ValueType.AtkSpd, m_atkSpd, true);
        ApplyAtkSpd(Receiver);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Buff, ValueType.AtkSpd, -m_atkSpd, true);
        ApplyAtkSpd(Receiver);
    }

    public override void OnReset()
    {
    }
}
