/*
 * Acts through its timer alone: it lasts silenceTime milliseconds, does nothing at begin or on
 * ticks, and OnEnd clears the silence abnormal from the receiver.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 침묵 고유효과
/// </summary>
public class Silence : RedBuffScript
{
    public Silence()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        // For example, a silenceTime of 3000 gives 3.0 seconds.
        return RedParam[Param.silenceTime] / 1000.0f;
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
        Receiver.RemoveAbnormal(Abnormal.SILENCE);
    }

    public override void OnReset()
    {
    }
}
