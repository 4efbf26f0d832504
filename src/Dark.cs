/*
 * While active, watches the battle messages the receiver sends and, for any attack carrying the
 * magic attribute, zeroes both the damage and the rage the sender gains. The observer is
 * registered in OnBegin and removed in OnEnd, so the interception lasts only as long as the
 * effect.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 암흑 고유효과
/// </summary>
public class Dark : RedBuffScript
{
    private void OnBattle(BattleMsg battleMsg)
    {
        // Non-attack messages and attacks without the magic attribute pass through unchanged.
        if (battleMsg.MsgType != BattleMsgType.ATTACK)
            return;

        if (!battleMsg.HasAtkAttribute(AtkAttribute.MAGIC))
            return;

        // 대상에게 가해지는 데미지 무효화
        battleMsg.Value = 0;

        // 대상에게 가해지는 분노 무효화
        battleMsg.AddSenderRage = 0;
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.darkTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.ObserveSenderBattle(OnBattle, true, 2);     // 주는 것만 2그리고 신고 전에 적용되도록 프라이오리티 올림
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // This must match the registration in OnBegin; otherwise OnBattle would keep zeroing magic
        // attacks after the effect ends.
        Receiver.ObserveSenderBattle(OnBattle, false);
        Receiver.RemoveAbnormal(Abnormal.DARK);
    }

    public override void OnReset()
    {
    }
}
