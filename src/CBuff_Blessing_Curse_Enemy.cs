/*
 * Applies an abnormal chosen from RedParam, from Sender to Receiver, and lowers the receiver's
 * defence ratio by Param10. OnEnd restores only the defence ratio; the abnormal is sent once and
 * not undone here.
 */
using UnityEngine;
using SharedEngine;

public class 축복과저주적군 : RedBuffScript
{
    public override short ParamType { get { return 0; } }

    public override float GetLifeTime()
    {
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return 0f;
    }

    public override void OnBegin()
    {
        Abnormal abnormal =ActorScript.GetAbnormal(RedParam, string.Empty);
        ActorScript.SendAbnormal(Sender, Receiver, abnormal, RedParam);
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, -RedParam[Param.Param10]);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.DefPower, RedParam[Param.Param10]);
    }

    public override void OnReset()
    {

    }
}
