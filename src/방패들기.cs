/// <summary>
/// Buff that raises the receiver's result super armor ratio by ifValue14 and its resistance to four
/// abnormal states (knockBack, knockDown, cc, airborne) by ifValue17. OnEnd applies the same
/// amounts negated, so both steps must read the same RedParam values for the stats to return to
/// where they were.
/// </summary>
public class 방패들기 : RedBuffScript {
    //------------------------------------------------------------------------
    public 방패들기() {
    }
    
    public override short ParamType
    {
        get { return 0; }
    }

    public override float GetLifeTime() {
        return 0;
    }

    public override float GetRepeatTime() {
        return 0;
    }

    public override void OnBegin() {
        Receiver.Status.Add(StatusType.Result, ValueType.SuperArmorRatio, RedParam[Param.ifValue14]);

		int ifValue17 = RedParam[Param.ifValue17];
        ActorScript.AddResistAbnormal( Receiver, Abnormal.knockBack,  ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.knockDown,  ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.cc,  ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.airborne,  ifValue17);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  
        Receiver.Status.Add(StatusType.Result, ValueType.SuperArmorRatio, -RedParam[Param.ifValue14]);

		// The begin and end lists name the same four states; a state added to one must be added to
		// the other or its resistance stays changed.
		int ifValue17 = -RedParam[Param.ifValue17];
        ActorScript.AddResistAbnormal( Receiver, Abnormal.knockBack,  ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.knockDown, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.cc,  ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.airborne, ifValue17);
    }

    public override void OnReset() {
        
    }

}
