using BuffTable;
using SharedEngine;

public class 무기오의 : RedBuffScript
{
    public 무기오의()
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
        Receiver.Status.Add(StatusType.ADD2, ValueType.I, RedParam[Param.O], true);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.ADD2, ValueType.I, -RedParam[Param.O], true);
    }

    public override void OnReset()
    {
    }
}
