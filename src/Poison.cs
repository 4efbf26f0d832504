/*
 * Deals physical damage to the receiver when the poison begins and on every repeat tick for
 * toxicTime milliseconds, playing a blunt hit sound with each hit. The damage type and amount are
 * fixed in OnBegin and stored for the ticks.
 */
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 맹독 고유효과
/// </summary>
public class Poison : RedBuffScript
{
    /// <summary>
    /// Amount passed to every Hit call; it is read either from hitValueType or from value,
    /// depending on m_valueType.
    /// </summary>
    private int m_ratio;
    private ValueType m_valueType = ValueType.NONE;      // 겉으로 보이지 않는 기본 데미지 타입 설정
    public Poison()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.toxicTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return Property.RepeatTime / 1000.0f;
    }

    public override void OnBegin()
    {
        // With hitValueType 0, damage is RATIO using the value parameter; any other number, for
        // example 40, gives a flat VALUE hit of 40.
        m_valueType = RedParam[Param.hitValueType] != 0 ? ValueType.VALUE : ValueType.RATIO;        // 값이 0이 아니면 맹독중첩 value값으로 계산, 값이 0이면 RATIO로 계산
        m_ratio = m_valueType == ValueType.VALUE ? RedParam[Param.hitValueType] : RedParam[Param.value];   

        Sender.Hit(Receiver, m_valueType, m_ratio, AtkAttribute.PHYSICS, Abnormal.NORMAL);
        // The sound accompanies each hit, both here and on every repeat.
        ActorScript.PlaySFX("sfx_common_hit_blunt_01");
    }

    public override void OnRepeat()
    {
        Sender.Hit(Receiver, m_valueType, m_ratio, AtkAttribute.PHYSICS, Abnormal.NORMAL);
        ActorScript.PlaySFX("sfx_common_hit_blunt_01");
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.RemoveAbnormal(Abnormal.TOXIC);
    }

    public override void OnReset()
    {
    }
}
