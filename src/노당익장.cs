/*
 * Buff with zero lifetime and repeat time that adds a base ratio stat to the receiver in OnBegin.
 * It also registers OnBattle as a battle observer, which raises attack damage against living,
 * bleeding targets. OnEnd subtracts the same param amount and unregisters the observer.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 노당익장 : RedBuffScript
{
    private float m_dmgRatio;

    public override short ParamType { get { return 0;} }

    public override float GetLifeTime()
    {
        return 0;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.Ratio, RedParam[Param.c], true);
        ObserveSenderBattle(Receiver, OnBattle, true, 1);
        // The param is divided by 1000, so a value of 200 gives 0.2.
        m_dmgRatio = RedParam[Param.i] / 1000f;
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.Ratio, -RedParam[Param.c], true);
        ObserveSenderBattle(Receiver, OnBattle, false, int.MaxValue);
    }

    public override void OnReset()
    {
    }

    public void OnBattle(BattleMsg battleMsg)
    {
        // Only Attack messages whose receiver is alive and has Bleeding are changed; all others
        // pass through untouched.
        if (battleMsg.MsgType != BattleMsgType.Attack || battleMsg.Receiver.IsDead() || !battleMsg.Receiver.HasAbnormal(Abnormal.Bleeding))
            return;

        // Example: a Value of 150 with a ratio of 0.2 becomes RoundToInt(150 + 30) = 180.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + battleMsg.Value * m_dmgRatio);
    }
}
