/*
 * Reduces every damage message the receiver gets by Param8 thousandths while the buff is active.
 * The observer is registered in OnBegin and removed in OnEnd.
 */
using UnityEngine;
using SharedEngine;

public class 절세가인 : RedBuffScript
{
    float m_dmgRatio;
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
        m_dmgRatio = RedParam[Param.Param8] / 1000f;
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 2);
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

    void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg)
        {
            return;
        }
        // Damage of 250 at ratio 0.2 becomes 250 − 50 = 200.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value - (battleMsg.Value * m_dmgRatio)); // 메시지가 감소된다.
    }
}
