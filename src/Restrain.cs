/*
 * Holds the receiver in place. It sets the move controller speed to zero at begin and on every
 * repeat, and subtracts the full current total move speed from the total status layer. OnEnd adds
 * zero move speed to the buff layer, recomputes move speed and clears the abnormal.
 */
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// 속박 고유효과
/// </summary>
public class Restrain : RedBuffScript
{
    public Restrain()
    {
    }

    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime()
    {
        return RedParam[Param.restrainTime] / 1000.0f;
    }

    public override float GetRepeatTime()
    {
        return 0;
    }

    public override void OnBegin()
    {
        Receiver.MoveController.Speed = 0;

        ValuePair valuePair = new ValuePair();
        valuePair.valueType = ValueType.MOVE_SPD;
        // The amount removed equals the current total, so a total move speed of 350 has 350 taken
        // away.
        valuePair.value.Data = Receiver.Status.GetValue(StatusType.TOTAL, ValueType.MOVE_SPD);

        Receiver.Status.Minus(StatusType.TOTAL, valuePair);    

    }

    public override void OnRepeat()
    {
        // Speed is forced back to zero on each repeat as well.
        Receiver.MoveController.Speed = 0;
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnd()
    {
        Receiver.Status.Add(StatusType.BUFF, ValueType.MOVE_SPD, 0);
        Receiver.ApplyMoveSpd();

        Receiver.RemoveAbnormal(Abnormal.RESTRAIN);
    }

    public override void OnReset()
    {
    }
}
