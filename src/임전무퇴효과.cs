/// <summary>
/// Timed buff that adds ifValue9 to the receiver's result attack power for its lifetime and
/// subtracts the same amount when it ends, so ifValue9 must not change in between.
/// </summary>
public class 임전무퇴효과 : RedBuffScript {
    //------------------------------------------------------------------------

    //------------------------------------------------------------------------
    public 임전무퇴효과() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        // Lifetime comes from ifValue22 rather than the property, scaled by 0.001: 8000 gives 8.
        return RedParam[Param.ifValue22] * 0.001f;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        //무력 증가
        Receiver.Status.Add(StatusType.Result, ValueType.AttackPower, RedParam[Param.ifValue9]);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        //무력 복원
        Receiver.Status.Add(StatusType.Result, ValueType.AttackPower, -RedParam[Param.ifValue9]);
    }

    public override void OnReset() {
        
    }

}
