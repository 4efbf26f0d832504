/*
 * Stuns the receiver for stunTime milliseconds by switching it to the CCStun action at begin.
 * OnEnd switches it to the Finish action and clears the stun abnormal.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 기절 고유효과
/// </summary>
public class Stun : RedBuffScript
{
    public Stun()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.stunTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // 기절 액션
        ActorScript.SetAction(Receiver, "CCStun");
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // The action is changed before the abnormal flag is removed.
        ActorScript.SetAction(Receiver, "Finish");
        Receiver.RemoveAbnormal(Abnormal.STUN);
    }

    public override void OnReset()
    {
    }
}
