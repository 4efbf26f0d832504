/*
 * Raises the receiver's PasAtkPower and PasMagAtk ratios by Param13 and Param14 and heals it once
 * by Param7 when the buff begins. OnEnd takes back only the two ratio bonuses, so the heal
 * remains.
 */
using UnityEngine;
using SharedEngine;

public class 축복과저주아군 : RedBuffScript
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
        Receiver.Status.Add(StatusType.Ratio, ValueType.PasAtkPower, RedParam[Param.Param13]);
        Receiver.Status.Add(StatusType.Ratio, ValueType.PasMagAtk, RedParam[Param.Param14]);
        // The sender, not the receiver, is passed as the healer here.
        ActorScript.Heal(Sender, Receiver, ValueType.AtkPower, RedParam[Param.Param7], Abnormal.None, RedParam);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.Ratio, ValueType.PasAtkPower, -RedParam[Param.Param13]);
        Receiver.Status.Add(StatusType.Ratio, ValueType.PasMagAtk, -RedParam[Param.Param14]);
    }

    public override void OnReset()
    {
    }
}
