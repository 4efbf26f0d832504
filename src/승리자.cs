/*
 * Buff that, while active, keeps a fixed-name trigger attached to the receiver, which is both its
 * sender and target, and restores it when the buff ends.
 */
using SharedEngine;
using UnityEngine;

public class 승리자 : RedBuffScript {
    //------------------------------------------------------------------------
    Trigger m_trigger;

    //------------------------------------------------------------------------
    public 승리자() {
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
        m_trigger = ActorScript.CreateTrigger("TaishiciPT2", RedParam, Receiver, Receiver, Vector3.up);
    }

    public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {
        // Guarding on null and clearing the field keep a repeated OnEnd from restoring the trigger
        // twice.
        if(null != m_trigger) {
            m_trigger.Restore();
            m_trigger = null;
        }
    }

    public override void OnReset() {
        
    }

}
