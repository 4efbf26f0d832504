/*
 * Debuff that slows the receiver's attack and move speed for Property.LifeTime. Every
 * Property.RepeatTime it hits the receiver for archer-attribute ratio damage. Both times are
 * divided by 1000 to give seconds. OnEnd adds the stored slow amounts back and reapplies both
 * speeds.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 독화살 : RedBuffScript
{
    private int m_dmgRatio;
    private int m_atkSpd;
    private int m_moveSpd;

    public override short ParamType { get { return 0;} }

    public override float GetLifeTime()
    {
        // Example: a LifeTime of 3000 returns 3.0.
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return Property.RepeatTime / 1000f;
    }

    public override void OnBegin()
    {
        m_dmgRatio = RedParam[Param.i];
        m_atkSpd = RedParam[Param.a];
        // The move-speed amount is read from the param slot just after Param.a.
        m_moveSpd = RedParam[Param.a + 1];
        Receiver.Status.Add(StatusType.Buff, ValueType.AtkSpd, -m_atkSpd, true);
        Receiver.Status.Add(StatusType.Buff, ValueType.MoveSpd, -m_moveSpd, true);
        // Each status edit, here and in OnEnd, is followed by ApplyAtkSpd and ApplyMoveSpd.
        ApplyAtkSpd(Receiver);
        ApplyMoveSpd(Receiver);
    }

    public override void OnRepeat()
    {
        Hit(Sender, Receiver, ValueType.Ratio, m_dmgRatio, AtkAttribute.Archer);
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // The stored fields are used rather than a fresh RedParam read, so exactly what OnBegin
        // took away is restored.
        Receiver.Status.Add(StatusType.Buff, ValueType.AtkSpd, m_atkSpd, true);
        Receiver.Status.Add(StatusType.Buff, ValueType.MoveSpd, m_moveSpd, true);
        ApplyAtkSpd(Receiver);
        ApplyMoveSpd(Receiver);
    }

    public override void OnReset()
    {
    }
}
