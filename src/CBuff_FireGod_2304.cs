/*
 * Adds Param16 to the receiver's base critical rate. While active, it observes battle messages the
 * receiver sends and raises damage dealt to burning targets by Param8 thousandths. OnEnd removes
 * both the crit bonus and the observer.
 */
using UnityEngine;
using SharedEngine;

public class 불의신강림 : RedBuffScript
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
        // Param8 = 300 gives a ratio of 0.3.
        m_dmgRatio = RedParam[Param.Param8] / 1000f;
        Receiver.Status.Add(StatusType.Base, ValueType.CriticalRate, RedParam[Param.Param16]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, true, 1);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.CriticalRate, -RedParam[Param.Param16]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }

    public void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg || !battleMsg.Receiver.HasAbnormal(Abnormal.Burn))
        {
            return;
        }
        // Damage of 90 at ratio 0.3 becomes 90 + 27 = 117. Messages that are not damage, or whose
        // target is not burning, pass unchanged.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));
    }
}
