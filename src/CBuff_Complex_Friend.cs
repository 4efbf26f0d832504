/*
 * Raises the receiver's defence ratio by Param9 when the buff begins and subtracts the same Param9
 * in OnEnd.
 */
using UnityEngine;
using SharedEngine;

public class 물아일체나 : RedBuffScript
{
    public override short ParamType { get { return 0; } }

    public override float GetLifeTime()
    {
        // Property.LifeTime is divided by 1000, so a value of 8000 returns 8.
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return 0f;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, RedParam[Param.Param9]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, -RedParam[Param.Param9]);
    }

    public override void OnReset()
    {
    }
}
