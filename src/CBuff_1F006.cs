/*
 * Raises the receiver's base HP by Param1 and adds Param17 resistance against stun, hold, frozen
 * and poison when the buff begins. OnEnd subtracts the same amounts. Lifetime and repeat time both
 * return zero.
 */
using UnityEngine;
using SharedEngine;

public class 천봉원수 : RedBuffScript
{
    public override short ParamType { get { return 0; } }

    public override float GetLifeTime()
    {
        return 0f;
    }

    public override float GetRepeatTime()
    {
        return 0f;
    }

    public override void OnBegin()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.HP, RedParam[Param.Param1]);
        int resist = RedParam[Param.Param17];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistStun, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistHold, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistForzen, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistPoison, resist);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Base, ValueType.HP, -RedParam[Param.Param1]);
        // Begin and end net to zero only while RedParam holds the same Param1 and Param17 values
        // at both calls. OnEnd must list the same four abnormals as OnBegin, or a resistance is
        // left on the receiver.
        int resist = RedParam[Param.Param17] * -1;
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistStun, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistHold, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistForzen, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistPoison, resist);
    }

    public override void OnReset()
    {

    }
}
