/*
 * Buff with zero lifetime and repeat time. OnBegin adds a flat base value from RedParam and raises
 * resistance to six abnormal states by one shared amount. OnEnd adds the negated amounts to take
 * them away. Both ends call ApplyAtkSpd after the changes.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 지모겸비 : RedBuffScript
{
    public override short ParamType { get { return 0;} }

    public override float GetLifeTime()
    {
        return 0;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.Value, RedParam[Param.b], true);
        // One amount is applied to Burning, Poison, Confusion, Bleeding, Damned and Paralysis
        // alike.
        int resist = RedParam[Param.H];
        AddResistAbnormal(Receiver, Abnormal.Burning, resist);
        AddResistAbnormal(Receiver, Abnormal.Poison, resist);
        AddResistAbnormal(Receiver, Abnormal.Confusion, resist);
        AddResistAbnormal(Receiver, Abnormal.Bleeding, resist);
        AddResistAbnormal(Receiver, Abnormal.Damned, resist);
        AddResistAbnormal(Receiver, Abnormal.Paralysis, resist);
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
        // The amounts are re-read from RedParam rather than stored, so the removal mirrors OnBegin
        // only while RedParam holds the same values. The last Status.Add argument is false here
        // and true in OnBegin.
        Receiver.Status.Add(StatusType.Base, ValueType.Value, -RedParam[Param.b], false);
        int resist = RedParam[Param.H];
        AddResistAbnormal(Receiver, Abnormal.Burning, -resist);
        AddResistAbnormal(Receiver, Abnormal.Poison, -resist);
        AddResistAbnormal(Receiver, Abnormal.Confusion, -resist);
        AddResistAbnormal(Receiver, Abnormal.Bleeding, -resist);
        AddResistAbnormal(Receiver, Abnormal.Damned, -resist);
        AddResistAbnormal(Receiver, Abnormal.Paralysis, -resist);
        ApplyAtkSpd(Receiver);
    }

    public override void OnReset()
    {
    }
}
