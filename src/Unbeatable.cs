/*
 * Buff that sets the damage of each nonzero HIT its Receiver takes to 0 and plays an "Invincible"
 * effect each time. The observer is added with extra argument 0 in OnBegin and removed in OnEnd.
 * The lifetime is Param.AP milliseconds.
 */
using BuffTable;
using SharedEngine;

public class Unbeatable : RedBuffScript
{
    public Unbeatable()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.AP] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 0);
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

    private void OnBattle(BattleMsg battleMsg)
    {
        // Zero-value hits are skipped, so the effect does not play for them.
        if (BattleMsgType.HIT != battleMsg.MsgType || 0 == battleMsg.Value)
            return;

        PlayMsgFX(Receiver, "Invincible", "Invincible");

        battleMsg.Value = 0;
    }
}
