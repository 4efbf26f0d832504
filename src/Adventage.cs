/*
 * Raises the receiver's attack, defense, HP and both resistances in the abnormal status layer by
 * amounts read from the buff parameters, and removes the same amounts when the buff ends. Neither
 * a lifetime nor a repeat interval is set, since both getters return zero.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 이로운 상태 Buff
/// </summary>
public class Adventage : RedBuffScript
{
    public Adventage()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return 0.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.ATK, RedParam[Param.atk]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.DEF, RedParam[Param.def]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.HP, RedParam[Param.hp]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.RES_MAGIC, RedParam[Param.resMagic]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.RES_PHYSICS, RedParam[Param.resPhysics]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        // OnEnd adds the negated parameter values instead of calling Minus, so each stat returns
        // to its earlier value only if the parameters are unchanged between OnBegin and OnEnd.
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.ATK, -RedParam[Param.atk]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.DEF, -RedParam[Param.def]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.HP, -RedParam[Param.hp]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.RES_MAGIC, -RedParam[Param.resMagic]);
        Receiver.Status.Add(StatusType.ABNORMAL, ValueType.RES_PHYSICS, -RedParam[Param.resPhysics]);
    }

    public override void OnReset()
    {
    }
}
