/*
 * Adds two status value pairs from the buff property to the receiver's abnormal status layer when
 * the buff begins, and takes the same pairs away when it ends.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 스테이터스 비율 상승
/// </summary>
public class AddStatusRatio : RedBuffScript
{
    public AddStatusRatio()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        // LifeTime is stored in milliseconds, so 2500 gives 2.5 seconds.
        return Property.LifeTime / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.ABNORMAL, Property.valuePair1);
        Receiver.Status.Add(StatusType.ABNORMAL, Property.valuePair2);

        // Attack and move speed are recomputed after each change so the new totals take effect.
        Receiver.ApplyAtkSpd();
        Receiver.ApplyMoveSpd();
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Minus(StatusType.ABNORMAL, Property.valuePair1);
        Receiver.Status.Minus(StatusType.ABNORMAL, Property.valuePair2);

        Receiver.ApplyAtkSpd();
        Receiver.ApplyMoveSpd();
    }

    public override void OnReset()
    {
    }
}
