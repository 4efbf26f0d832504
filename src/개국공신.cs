/// <summary>
/// Buff that, while active, raises the receiver's result HP by ifValue1 and its resistance to five
/// abnormal states by ifValue17. OnBegin applies each change and OnEnd applies the same amounts
/// negated, so the net effect returns to zero after the buff ends as long as RedParam holds the
/// same values between the two calls.
/// </summary>
public class 개국공신 : RedBuffScript {
    //------------------------------------------------------------------------
    public 개국공신() {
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

        Receiver.Status.Add(StatusType.Result, ValueType.HP, RedParam[Param.ifValue1]);

		int ifValue17 = RedParam[Param.ifValue17];
        ActorScript.AddResistAbnormal( Receiver, Abnormal.wound, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.fear, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.blind, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.stun, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.taunt, ifValue17);
    }

    public override void OnRepeat() {
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  

        Receiver.Status.Add(StatusType.Result, ValueType.HP, -RedParam[Param.ifValue1]);

		// Negating the value once keeps each resist call identical to OnBegin; e.g. ifValue17 =
		// 300 gives +300 on begin and -300 on end for every listed state.
		int ifValue17 = RedParam[Param.ifValue17] * -1;
        ActorScript.AddResistAbnormal( Receiver, Abnormal.wound, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.fear, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.blind, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.stun, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.taunt, ifValue17);
    }

    public override void OnReset() {
        
    }

}
