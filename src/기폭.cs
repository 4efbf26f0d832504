/*
 * Buff that spawns a trigger on the receiver when it begins and restores it when it ends, holding
 * the trigger in m_trigger between the two calls.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 기폭 
public class 기폭 : RedBuffScript
{
	Trigger m_trigger;

	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() { m_trigger = ActorScript.CreateTrigger("TaishiciPT31", RedParam, Receiver, Receiver, Vector3.up); }
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd()
	{
		// The null check skips Restore for a null trigger, and clearing the field makes the
		// restore happen only once.
		if(null != m_trigger)
		{
			m_trigger.Restore();
			m_trigger = null;
		}
	}
	public override void OnReset() {}
}
