/*
 * Timed buff that adds Param.C to the Receiver's ADD3 A status in OnBegin and subtracts the same
 * amount in OnEnd. Its lifetime comes from Property.LifeTime in milliseconds, so 4000 gives 4
 * seconds.
 */
using BuffTable;
using SharedEngine;

public class 기합 : RedBuffScript
{
    public 기합()
    {
    }

    public override short ParamType
    {
        get { return (short)ParamIndex.주문력; }
    }

    public override float GetLifeTime()
    {
        return Property.LifeTime / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0.0f;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.ADD3, ValueType.A, RedParam[Param.C]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD3, ValueType.A, -RedParam[Param.C]);
    }

    public override void OnReset()
    {
    }
}
