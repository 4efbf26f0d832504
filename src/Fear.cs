/*
 * Pauses the receiver for fearTime milliseconds and plays a scare effect attached to its
 * transform. OnEnd clears the abnormal and restores the effect, and OnReset pauses the receiver
 * again for the full duration.
 */
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 공포 고유효과
/// </summary>
public class Fear : RedBuffScript
{
    /// <summary>
    /// Held so that OnEnd can restore the effect; it is then set to null, so a second OnEnd does
    /// nothing.
    /// </summary>
    private SharedEngine.Game.Effect m_effect;

    public Fear()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.fearTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // The pause uses the same fearTime as GetLifeTime, so with 1500 both the pause and the
        // buff last 1.5 seconds.
        Receiver.Pause(RedParam[Param.fearTime] / 1000.0f);
        m_effect = SingleTon<FXPlayer>.Instance.Play("fx_common_cc_scare_01", Receiver.transform);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.RemoveAbnormal(Abnormal.FEAR);

        if (null != m_effect)
        {
            m_effect.Restore();
            m_effect = null;
        }
    }

    public override void OnReset()
    {
        // 기존 버프가 중첩되는 효과이면 시간을 연장해야한다
        Receiver.Pause(RedParam[Param.fearTime]/1000.0f);
    }
}
