/*
 * Gives the receiver 1000 resistance against twenty abnormal kinds when the buff begins, and
 * removes exactly that amount from each when it ends. Because OnEnd subtracts instead of
 * resetting, resistance the receiver has from other sources is kept. GetLifeTime and GetRepeatTime
 * both return zero, and no per-tick or update work is done.
 */
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 이상 면역 버프
/// </summary>
public class ImmuneAbnormal : RedBuffScript
{
    public ImmuneAbnormal()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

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
        // Adds 1000 to the resistance of each listed abnormal. This list must stay identical to
        // the one in OnEnd, or an abnormal added only here would keep its bonus after the buff
        // ends.
        Receiver.AddResistAbnormal(Abnormal.SLOW, 1000);
        Receiver.AddResistAbnormal(Abnormal.TOXIC, 1000);
        Receiver.AddResistAbnormal(Abnormal.BURN, 1000);
        Receiver.AddResistAbnormal(Abnormal.DARK, 1000);
        Receiver.AddResistAbnormal(Abnormal.COLD, 1000);
        Receiver.AddResistAbnormal(Abnormal.RESTRAIN, 1000);
        Receiver.AddResistAbnormal(Abnormal.SILENCE, 1000);
        Receiver.AddResistAbnormal(Abnormal.FEAR, 1000);
        Receiver.AddResistAbnormal(Abnormal.TEMPTATION, 1000);
        Receiver.AddResistAbnormal(Abnormal.SHOCK, 1000);
        Receiver.AddResistAbnormal(Abnormal.BLOOD, 1000);
        Receiver.AddResistAbnormal(Abnormal.ATKUP, 1000);
        Receiver.AddResistAbnormal(Abnormal.BACKSTAB, 1000);
        Receiver.AddResistAbnormal(Abnormal.PETRIFACTION, 1000);
        Receiver.AddResistAbnormal(Abnormal.KNOCKBACK, 1000);
        Receiver.AddResistAbnormal(Abnormal.AIRBORNE, 1000);
        Receiver.AddResistAbnormal(Abnormal.FROZEN, 1000);
        Receiver.AddResistAbnormal(Abnormal.STONE, 1000);
        Receiver.AddResistAbnormal(Abnormal.STUN, 1000);
        // SERIOUSLY is the twentieth and last entry, mirrored as the last line of OnEnd.
        Receiver.AddResistAbnormal(Abnormal.SERIOUSLY, 1000);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // Subtracts the same 1000 from each abnormal, in the same order as OnBegin. If one list
        // changes without the other, that abnormal's resistance drifts by 1000 on every
        // application.
        Receiver.AddResistAbnormal(Abnormal.SLOW, -1000);
        Receiver.AddResistAbnormal(Abnormal.TOXIC, -1000);
        Receiver.AddResistAbnormal(Abnormal.BURN, -1000);
        Receiver.AddResistAbnormal(Abnormal.DARK, -1000);
        Receiver.AddResistAbnormal(Abnormal.COLD, -1000);
        Receiver.AddResistAbnormal(Abnormal.RESTRAIN, -1000);
        Receiver.AddResistAbnormal(Abnormal.SILENCE, -1000);
        Receiver.AddResistAbnormal(Abnormal.FEAR, -1000);
        Receiver.AddResistAbnormal(Abnormal.TEMPTATION, -1000);
        Receiver.AddResistAbnormal(Abnormal.SHOCK, -1000);
        Receiver.AddResistAbnormal(Abnormal.BLOOD, -1000);
        Receiver.AddResistAbnormal(Abnormal.ATKUP, -1000);
        Receiver.AddResistAbnormal(Abnormal.BACKSTAB, -1000);
        Receiver.AddResistAbnormal(Abnormal.PETRIFACTION, -1000);
        Receiver.AddResistAbnormal(Abnormal.KNOCKBACK, -1000);
        Receiver.AddResistAbnormal(Abnormal.AIRBORNE, -1000);
        Receiver.AddResistAbnormal(Abnormal.FROZEN, -1000);
        Receiver.AddResistAbnormal(Abnormal.STONE, -1000);
        Receiver.AddResistAbnormal(Abnormal.STUN, -1000);
        Receiver.AddResistAbnormal(Abnormal.SERIOUSLY, -1000);
    }

    public override void OnReset()
    {
    }
}
