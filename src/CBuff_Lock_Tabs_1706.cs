/*
 * Adds Param1 base HP and Param17 resistance to stun, hold, frozen and poison when the buff
 * begins. OnEnd takes the same amounts off. Lifetime and repeat time both return zero.
 */
using UnityEngine;
using SharedEngine;

public class 강남이교 : RedBuffScript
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
        // The sign is flipped once here, and the four calls below must name the same abnormals as
        // OnBegin so that every resistance added is removed.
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
