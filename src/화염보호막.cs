/*
 * Spawns a trigger on the receiver, aimed at itself, every Value22 / 1000 of scaled time, through
 * a repeating timer registered in OnBegin. OnEnd unregisters the timer and clears the field, which
 * makes a second OnEnd do nothing.
 */
using SharedEngine;
using UnityEngine;

public class 화염보호막 : RedBuffScript
{
	private TimeCommand m_timeCommand;

	public override short ParamType
	{
		get { return 0; }
	}

	public 화염보호막()
	{
	}

	public override float GetLifeTime()
	{
		return 0f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		var repeatTime = RedParam[Param.Value22] / 1000f;

		m_timeCommand = TimeCommandManager.Instance.Register(repeatTime, true, true,
			TimerType.Scaled, delegate()
			{
				ActorScript.CreateTrigger("XushuPT2", RedParam, Receiver, Receiver, Vector3.up);
			});
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		if (null != m_timeCommand)
		{
			TimeCommandManager.Instance.Unregister(m_timeCommand);
			m_timeCommand = null;
		}
	}

	public override void OnReset()
	{
	}
}
