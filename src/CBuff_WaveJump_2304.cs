using UnityEngine;
using SharedEngine;

/// <summary>
/// Adds Param15 to the Ratio bravery stat while the buff lasts, and OnEnd removes exactly the same
/// amount.
/// </summary>
public class 파도흉용 : RedBuffScript
{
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
        Receiver.Status.Add(StatusType.Ratio, ValueType.Brv, RedParam[Param.Param15]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.Brv, -RedParam[Param.Param15]);
    }

    public override void OnReset()
    {
    }
}
