/*
 * Buff that stops rage gain from hits for its Receiver. While it is active, hits the Receiver
 * sends add no sender rage, and hits it receives have their receiver rage ratio set to zero. Both
 * observers are added in OnBegin and removed in OnEnd with the same handlers.
 */
using BuffTable;
using SharedEngine;

public class Rage : RedBuffScript
{
    public Rage()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        // Param.AO holds milliseconds, so 3000 gives a 3 second buff.
        return RedParam[Param.AO] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        ActorScript.ObserveSenderBattle(Receiver, OnSendBattleMsg);
        ActorScript.ObserveRecvBattle(Receiver, OnReceiveBattleMsg);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        ActorScript.ObserveSenderBattle(Receiver, OnSendBattleMsg, false);
        ActorScript.ObserveRecvBattle(Receiver, OnReceiveBattleMsg, false);
    }

    public override void OnReset()
    {
    }

    private void OnSendBattleMsg(BattleMsg battleMsg)
    {
        // Only HIT messages are altered; every other message type passes through unchanged.
        if (BattleMsgType.HIT != battleMsg.MsgType)
            return;

        battleMsg.AddSenderRage = 0;
    }

    private void OnReceiveBattleMsg(BattleMsg battleMsg)
    {
        if (BattleMsgType.HIT != battleMsg.MsgType)
            return;

        battleMsg.RecverRageRatio = 0.0f;
    }
}
