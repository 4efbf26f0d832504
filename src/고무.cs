/// <summary>
/// Timed buff that adds ifValue11 to the receiver's option damage ratio and ifValue12 to its option
/// critical damage ratio, removing both when it ends.
/// </summary>
public class 고무 : RedBuffScript {
    //------------------------------------------------------------------------

    //------------------------------------------------------------------------
    public 고무() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        // LifeTime is scaled by 0.001, so a property value of 3000 yields 3.
        return Property.LifeTime * 0.001f;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {

        Receiver.Status.Add(StatusType.Option, ValueType.DamageRatio, RedParam[Param.ifValue11]);
        Receiver.Status.Add(StatusType.Option, ValueType.CriticalDamageRatio, RedParam[Param.ifValue12]);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  
        // Subtracts the same two params added in OnBegin, leaving the option stats as they were
        // before the buff.
        Receiver.Status.Add(StatusType.Option, ValueType.DamageRatio, -RedParam[Param.ifValue11]);
        Receiver.Status.Add(StatusType.Option, ValueType.CriticalDamageRatio, -RedParam[Param.ifValue12]);
    }

    public override void OnReset() {
        
    }

}
