/*
 * Buff that, while active, routes battle messages received by its Receiver to an OnBattle handler,
 * added in OnBegin and removed in OnEnd with the same handler.
 */
using BuffTable;
using SharedEngine;

public partial class ImmuneDebuff : RedBuffScript
{
    public ImmuneDebuff()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        // Param.AQ is in milliseconds, so 2500 gives a 2.5 second lifetime.
        return RedParam[Param.AQ] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }
}
