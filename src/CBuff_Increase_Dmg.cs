/*
 * Adds Param3 to the receiver's base attack power. Through an observer on battle messages the
 * receiver sends, it raises damage against poisoned targets by Param8 thousandths. OnEnd removes
 * the attack bonus and the observer.
 */
using UnityEngine;
using SharedEngine;

public class 철갑탄 : RedBuffScript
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
        // Param8 = 150 gives a ratio of 0.15.
        m_dmgRatio = RedParam[Param.Param8] / 1000f;
        Receiver.Status.Add(StatusType.Base, ValueType.AtkPower, RedParam[Param.Param3]);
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
        Receiver.Status.Add(StatusType.Base, ValueType.AtkPower, -RedParam[Param.Param3]);
        ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
    }

    public override void OnReset()
    {
    }

    public void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg || !battleMsg.Receiver.HasAbnormal(Abnormal.Poison))
        {
            return; // 처리대상 아니면
        }
        // Damage of 200 at ratio 0.15 becomes 200 + 30 = 230. Non-damage messages and targets
        // without poison are left as they are.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));
    }
}
