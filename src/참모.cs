/*
 * Keeps a "LumengPT3" trigger alive on the receiver, placed at its position, for as long as this
 * buff lasts, and restores that trigger when the buff ends.
 */
using UnityEngine;
using Shared;
using SharedEngine;

public class 참모 : RedBuffScript
{
	Trigger m_trigger;
	
	public override short ParamType
	{
		get { return 0; }
	}

	public override float GetLifeTime()
	{
		return 0;
	}

	public override float GetRepeatTime()
	{
		return 0;
	}

	public override void OnBegin()
	{
		m_trigger = ActorScript.CreateTrigger("LumengPT3", RedParam, Receiver, Receiver, Receiver.transform.position);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		// Setting the field to null after Restore keeps a repeated OnEnd from restoring the
		// trigger twice.
		if (null != m_trigger) {
			m_trigger.Restore();
			m_trigger = null;
		}
	}

	public override void OnReset()
	{
	}
}
