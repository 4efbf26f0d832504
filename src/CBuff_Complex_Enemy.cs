/*
 * Lowers the receiver's defence ratio by Param10 when the buff begins and adds the same amount
 * back in OnEnd. GetLifeTime divides Property.LifeTime by 1000, so 5000 returns 5.
 */
using UnityEngine;
using SharedEngine;

public class 물아일체적 : RedBuffScript
{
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
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, -RedParam[Param.Param10]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, RedParam[Param.Param10]);
    }

    public override void OnReset()
    {
    }
}
