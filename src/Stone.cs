/*
 * Turns the receiver to stone: it cancels a casting action in progress, switches its texture to
 * rock and pauses it for stoneTime milliseconds. OnEnd resets the texture and clears the abnormal.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 돌상태 고유 효과
/// </summary>
public class Stone : RedBuffScript
{
    public Stone()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.stoneTime] / 1000.0f;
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

        Receiver.SetTexture("tex_rock");

        Receiver.Pause(RedParam[Param.stoneTime] / 1000.0f);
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
        Receiver.RemoveAbnormal(Abnormal.STONE);
    }

    public override void OnReset()
    {
        // On reset, the pause is applied again for the full stoneTime.
        Receiver.Pause(RedParam[Param.stoneTime] / 1000.0f);
    }
}
