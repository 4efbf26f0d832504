/*
 * Acts through its timer alone: it lasts slowTime milliseconds, changes nothing at begin or on
 * ticks, and OnEnd clears the slow abnormal.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 이속저하 버프
/// </summary>
public class Slow : RedBuffScript
{
    public Slow()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.slowTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // No stat is restored here, because none was changed.
        Receiver.RemoveAbnormal(Abnormal.SLOW);
    }

    public override void OnReset()
    {
    }
}
