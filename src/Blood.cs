/*
 * Deals repeated physical damage: one hit when the bleed begins and another on every repeat tick,
 * each sized as a ratio given by the value parameter.
 */
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 출혈 고유효과
/// </summary>
public class Blood : RedBuffScript
{
    public Blood()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        // Both the duration here and the repeat interval below are stored in milliseconds.
        return RedParam[Param.bloodTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return Property.RepeatTime / 1000.0f;
    }

    public override void OnBegin()
    {
        Sender.Hit(Receiver, ValueType.RATIO, RedParam[Param.value], AtkAttribute.PHYSICS, Abnormal.NORMAL);
    }

    public override void OnRepeat()
    {
        Sender.Hit(Receiver, ValueType.RATIO, RedParam[Param.value], AtkAttribute.PHYSICS, Abnormal.NORMAL);
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // Clears the bleed abnormal flag once the effect expires.
        Receiver.RemoveAbnormal(Abnormal.BLOOD);
    }

    public override void OnReset()
    {
    }
}
