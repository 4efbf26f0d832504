/*
 * Target trigger that adds Param.C rage to the Receiver once its movement is done.
 */
using BuffTable;
using SharedEngine;

public class 활력의물효과 : RedTargetTriggerScript
{
    public 활력의물효과()
    {
    }

    public override void OnBegin()
    {
    }

    public override void OnEnd()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnDoneMove()
    {
        Receiver.AddRage(RedParam[Param.C]);
    }
}
