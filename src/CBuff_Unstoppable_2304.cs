/*
 * Adds Param1 base HP and Param17 resistance to knockback, airborne, silence, slow and fear when
 * the buff begins. OnEnd negates each argument to remove the same HP and resistances. Lifetime and
 * repeat time both return zero.
 */
using UnityEngine;
using SharedEngine;

public class 만부부당 : RedBuffScript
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
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistKnockBack, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistAirborne, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistSilence, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistSlow, resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistFear, resist);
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
        // resist keeps its sign here and each call below negates it, the same effect as flipping
        // it once. The five abnormals must match OnBegin entry for entry, or a resistance is left
        // on the receiver.
        int resist = RedParam[Param.Param17];
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistKnockBack, -resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistAirborne, -resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistSilence, -resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistSlow, -resist);
        ActorScript.AddResistAbnormal(Receiver, Abnormal.ResistFear, -resist);
    }

    public override void OnReset()
    {
    }
}
