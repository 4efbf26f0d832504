using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that spawns an area trigger around the receiver for the whole life of the buff and
/// restores it when the buff ends.
/// </summary>
public class 군주의덕 : RedBuffScript
{
	// Trigger
	Trigger m_trigger = null;

	#region Implementations

	public override short ParamType { get { return 0; } }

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
		// 시작 시에 한번만 호출됩니다.
		m_trigger = ActorScript.CreateTrigger("LiubeiPT3", RedParam, Receiver, Receiver, Receiver.transform.position);
	}

	public override void OnRepeat()
	{
		// repeatTime 마다 호출됩니다. repeatTime이 0이면 매 프레임마다 호출됩니다.
	}

	public override void OnUpdate()
	{
		// GetLifeTime()이 0이면 매 프레임마다 호출됩니다.
	}

	public override void OnEnd()
	{
		// 종료 시에 한번만 호출됩니다.

		if (null != m_trigger) {
			// Restore is called only once; clearing the field keeps a second OnEnd from touching
			// the trigger again.
			m_trigger.Restore();
			m_trigger = null;
		}
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion
}
