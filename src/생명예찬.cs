/*
 * Buff that returns zero lifetime and zero repeat time. It adds Param.B to the Receiver's ADD2 Z
 * status in OnBegin and takes the same amount away in OnEnd, with both calls passing true.
 */
using BuffTable;
using SharedEngine;

public class 생명예찬 : RedBuffScript
{
    public 생명예찬()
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
        Receiver.Status.Add(StatusType.ADD2, ValueType.Z, RedParam[Param.B], true);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.Z, -RedParam[Param.B], true);
    }

    public override void OnReset()
    {
    }
}
