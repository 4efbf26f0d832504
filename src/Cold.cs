/*
 * Lowers the receiver's move speed, charge speed and attack speed in the abnormal status layer for
 * coldTime milliseconds. OnEnd adds back the same parameters, recomputes both speeds and clears
 * the cold abnormal.
 */
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 한기 고유효과
/// </summary>
public class Cold : RedBuffScript
{
    public Cold()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.coldTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        // Each parameter is negated so that Add lowers the stat; move speed passes through a float
        // and is cast back to int.
        float spd = -RedParam[Param.moveSpd];
        int aspd = -RedParam[Param.atkSpd];
        int chargeaspd = -RedParam[Param.chargeAtkSpd];

        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.MOVE_SPD, (int)spd);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.CHARGE_SPD, chargeaspd);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.ATK_SPD, aspd);

        Receiver.ApplyAtkSpd();
        Receiver.ApplyMoveSpd();     // 이동속도 감소
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // Adding the positive parameters undoes exactly the reductions made in OnBegin, provided
        // the parameters have not changed in between.
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.MOVE_SPD, RedParam[Param.moveSpd]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.CHARGE_SPD, RedParam[Param.chargeAtkSpd]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.ATK_SPD, RedParam[Param.atkSpd]);

        Receiver.ApplyAtkSpd();
        Receiver.ApplyMoveSpd();     // 이동속도 복구
        // Speeds are recomputed before the abnormal flag is removed.
        Receiver.RemoveAbnormal(Abnormal.COLD);
    }

    public override void OnReset()
    {
    }
}
