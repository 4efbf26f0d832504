/*
 * Freezes the receiver: it cancels a casting action in progress, switches its texture to ice and
 * pauses it for frozenTime milliseconds. OnEnd resets the texture and clears the abnormal.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 빙결 고유효과
/// </summary>
public class Frozen : RedBuffScript
{
    public Frozen()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.frozenTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // The dead check comes first, so a dead receiver's action is never read or changed.
        if (!Receiver.IsDead() && Receiver.CurrentAction.name == "Casting")
        {
            Receiver.SetAction("Cancel");
        }

        Receiver.SetTexture("tex_ice");

        // For example, a frozenTime of 2000 pauses for 2.0 seconds.
        Receiver.Pause(RedParam[Param.frozenTime] / 1000.0f);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.ResetTexture();
        Receiver.RemoveAbnormal(Abnormal.FROZEN);
    }

    public override void OnReset()
    {
        Actor.Pause(RedParam[Param.frozenTime] / 1000.0f);
    }
}
