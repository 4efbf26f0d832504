/*
 * Buff that, for as long as it lasts, keeps a fixed-name trigger alive at the receiver's position,
 * created in OnBegin and restored in OnEnd.
 */
using SharedEngine;
using UnityEngine;

public class 노장 : RedBuffScript {
	//------------------------------------------------------------------------
	Trigger m_trigger;

	//------------------------------------------------------------------------
	public 노장() {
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
		// The receiver is both sender and target; the handle is kept so OnEnd can restore it.
		m_trigger = ActorScript.CreateTrigger("HuanggaiPT3", RedParam, Receiver, Receiver, Receiver.transform.position);
	}

	public override void OnRepeat() {
        
    }

    public override void OnUpdate() {
        
    }

    public override void OnEnd() {  
		// The null check and reset make a second OnEnd call do nothing.
		if (null != m_trigger)
		{
			m_trigger.Restore();
			m_trigger = null;
		}
	}

    public override void OnReset() {
        
    }

}
