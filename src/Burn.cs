/*
 * Deals physical damage once when the burn begins and again every second after that, for burnTime
 * milliseconds. The damage type and amount are chosen once in OnBegin and kept in fields for the
 * ticks.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 화상 고유효과
/// </summary>
public class Burn : RedBuffScript
{
    /// <summary>
    /// Set in OnBegin and reused on every tick, so all hits use the same amount.
    /// </summary>
    private int m_dmgRatio;

    private ValueType m_valueType = ValueType.NONE;

    public Burn()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.burnTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 1.0f;     // 1초당
    }

    public override void OnBegin()
    {
        // A nonzero hitValueType switches to FULL_RATIO and also serves as the amount; zero falls
        // back to RATIO with the value parameter. For example, hitValueType 50 gives FULL_RATIO
        // 50, while hitValueType 0 with value 30 gives RATIO 30.
        m_valueType = RedParam[Param.hitValueType] != 0 ? ValueType.FULL_RATIO : ValueType.RATIO;

        m_dmgRatio = m_valueType == ValueType.FULL_RATIO ? RedParam[Param.hitValueType] : RedParam[Param.value];

        Sender.Hit(Receiver, m_valueType, m_dmgRatio, AtkAttribute.PHYSICS, Abnormal.NORMAL, RedParam);
    }

    public override void OnRepeat()
    {
        Sender.Hit(Receiver, m_valueType, m_dmgRatio, AtkAttribute.PHYSICS, Abnormal.NORMAL, RedParam);
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.RemoveAbnormal(Abnormal.BURN);
    }

    public override void OnReset()
    {
    }
}
