/*
 * Reduces the damage in every hit message the receiver gets, by a fraction read from the value
 * parameter, for seriouslyTime milliseconds. The observer is added in OnBegin and removed in
 * OnEnd.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 자상 고유효과
/// </summary>
public class Seriously : RedBuffScript
{
    private float m_ratio = 0f;

    public Seriously()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.seriouslyTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // The value parameter is in thousandths, so 300 gives a ratio of 0.3.
        m_ratio = RedParam[Param.value] / 1000.0f;
        Receiver.ObserveRecvBattle(OnBattle, true);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.RemoveAbnormal(Abnormal.SERIOUSLY);
        Receiver.ObserveRecvBattle(OnBattle, false);
    }

    public override void OnReset()
    {
    }

    private void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.HIT)
            return;

        // Only HIT messages are scaled: damage 100 with a ratio of 0.3 becomes 70, rounded to the
        // nearest integer.
        battleMsg.Value = Mathf.RoundToInt(battleMsg.Value - (battleMsg.Value * m_ratio));
    }
}
