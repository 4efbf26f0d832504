/*
 * Buff that, in OnBegin, adds Param.Q to the Receiver's ADD2 D status and Param.R resistance
 * against 침묵, 혼돈, 기절 and 둔화. OnEnd subtracts the same amounts from the same stat and the same four
 * abnormals.
 */
using BuffTable;
using SharedEngine;

public class 적수공권 : RedBuffScript
{
    public 적수공권()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        return 0.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.D, RedParam[Param.Q], true);


        // All four abnormals get this one shared value.
        int value = RedParam[Param.R];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.침묵, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.혼돈, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.기절, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.둔화, value);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.D, -RedParam[Param.Q], true);

        // Param.R is read again here, so it has to be unchanged for the resistances to be fully
        // undone.
        int value = RedParam[Param.R];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.침묵, -value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.혼돈, -value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.기절, -value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.둔화, -value);
    }

    public override void OnReset()
    {
    }
}
