/*
 * Buff that, in OnBegin, adds Param.C to the Receiver's ADD2 A status and Param.R resistance to
 * six abnormals. OnEnd reverses both by subtracting the stat and adding the negated Param.R for
 * the same six abnormals, in the same order.
 */
using BuffTable;
using SharedEngine;

public class 정화 : RedBuffScript
{
    public 정화()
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
        Receiver.Status.Add(StatusType.ADD2, ValueType.A, RedParam[Param.C], true);

        // All six abnormals share this single value.
        int value = RedParam[Param.R];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.출혈, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.독, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.방어력감소, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.파쇄, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.실명, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.방깍, value);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.A, -RedParam[Param.C]);

        // Negating turns each resistance added in OnBegin into its exact reversal; e.g. Param.R
        // 300 adds 300 on begin and -300 here for each abnormal.
        int value = RedParam[Param.R] * -1;
        ActorScript.AddResistAbnormal(Receiver, Abnormal.출혈, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.독, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.방어력감소, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.파쇄, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.실명, value);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.방깍, value);
    }

    public override void OnReset()
    {
    }
}
