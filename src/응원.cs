/*
 * Timed buff that raises the receiver's Angular, AtkInterval and ChangeAdd buff stats, then
 * re-applies attack and move speed. A 4f timer callback removes the ChangeAdd bonus early and
 * clears m_timeCommand. OnEnd removes that bonus only while m_timeCommand is still set, so the
 * bonus is subtracted exactly once, whichever comes first.
 */
using UnityEngine;
using SharedEngine;

public class 응원 : RedBuffScript
{
	private TimeCommand m_timeCommand;

	public override short ParamType
	{
		get { return 0; }
	}

	public 응원()
	{
	}

	public override float GetLifeTime()
	{
		// LifeTime is divided by 1000, so a LifeTime of 5000 returns 5f.
		return Property.LifeTime / 1000f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		Receiver.Status.Add(StatusType.Buff, ValueType.Angular, RedParam[Param.Value4], true);
		Receiver.Status.Add(StatusType.Buff, ValueType.AtkInterval, RedParam[Param.Value5], true);
		Receiver.Status.Add(StatusType.Buff, ValueType.ChangeAdd, RedParam[Param.Value13], true);

		// Speeds are re-applied after the stat changes so that the new Angular and AtkInterval
		// values take effect, and OnEnd repeats this after removing them.
		ActorScript.ApplyAtkSpd(Receiver);
		ActorScript.ApplyMoveSpd(Receiver);

		m_timeCommand = TimeCommandManager.Instance.Register(4f, false, true, TimerType.Scaled, delegate()
		{
			Receiver.Status.Add(StatusType.Buff, ValueType.ChangeAdd, -RedParam[Param.Value13], true);
			m_timeCommand = null;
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
		Receiver.Status.Add(StatusType.Buff, ValueType.Angular, -RedParam[Param.Value4], true);
		Receiver.Status.Add(StatusType.Buff, ValueType.AtkInterval, -RedParam[Param.Value5], true);
		ActorScript.ApplyAtkSpd(Receiver);
		ActorScript.ApplyMoveSpd(Receiver);

		if (null != m_timeCommand)
		{
			Receiver.Status.Add(StatusType.Buff, ValueType.ChangeAdd, -RedParam[Param.Value13], true);
			TimeCommandManager.Instance.Unregister(m_timeCommand);
			m_timeCommand = null;
		}
	}

	public override void OnReset()
	{
	}
}
