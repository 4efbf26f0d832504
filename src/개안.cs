/// <summary>
/// Buff that raises the receiver's result critical ratio by ifValue3 and its resistance to the same
/// five abnormal states by ifValue17 when it begins, and reverses both when it ends.
/// </summary>
public class 개안 : RedBuffScript {
    //------------------------------------------------------------------------
    public 개안() {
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

        // OnEnd subtracts exactly this amount, so RedParam must keep the same ifValue3 until then
        // or the critical ratio drifts.
        Receiver.Status.Add(StatusType.Result, ValueType.CriticalRatio, RedParam[Param.ifValue3]);

		int ifValue17 = RedParam[Param.ifValue17];
        ActorScript.AddResistAbnormal( Receiver, Abnormal.wound,   ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.fear,    ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.blind,   ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.stun,    ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.taunt,   ifValue17);
    }

    public override void OnRepeat() {
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  

        Receiver.Status.Add(StatusType.Result, ValueType.CriticalRatio, -RedParam[Param.ifValue3]);

		// Each of the five resist entries receives the negated amount, mirroring the begin list
		// state for state; both lists must stay in step when states are added or removed.
		int ifValue17 = -RedParam[Param.ifValue17];
        ActorScript.AddResistAbnormal( Receiver, Abnormal.wound, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.fear, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.blind, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.stun, ifValue17);
        ActorScript.AddResistAbnormal( Receiver, Abnormal.taunt, ifValue17);
    }

    public override void OnReset() {
        
    }

}
