/// <summary>
/// Timed buff that adds ifValue9 to the receiver's option attack power for Property.LifeTime ×
/// 0.001 and subtracts the same amount when it ends, so ifValue9 must stay unchanged in between.
/// </summary>
public class 황공복 : RedBuffScript {
    //------------------------------------------------------------------------

    //------------------------------------------------------------------------
    public 황공복() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        // A LifeTime of 4000 yields 4.
        return Property.LifeTime * 0.001f;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        //무력 증가
        Receiver.Status.Add(StatusType.Option, ValueType.AttackPower, RedParam[Param.ifValue9]);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  
        //무력 복원
        Receiver.Status.Add(StatusType.Option, ValueType.AttackPower, -RedParam[Param.ifValue9]);
    }

    public override void OnReset() {
        
    }

}
