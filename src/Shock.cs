/*
 * Lowers the receiver's defense in the abnormal status layer by the value parameter for shockTime
 * milliseconds.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 충격 고유효과
/// </summary>
public class Shock : RedBuffScript
{
    public Shock()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.shockTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.DEF, -RedParam[Param.value]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // Adding the same value back restores defense, provided the parameter has not changed
        // since OnBegin.
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.DEF, RedParam[Param.value]);
        Receiver.RemoveAbnormal(Abnormal.SHOCK);
    }

    public override void OnReset()
    {
    }
}
