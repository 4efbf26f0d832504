/*
 * Adds Kitcdmg to the receiver's AtkSpd status as a permille value for the life of the buff and
 * subtracts the same amount when it ends, so RedParam must not change in between.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 약점공략 : RedBuffScript
{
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
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Permille, RedParam[Param.Kitcdmg]);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Permille, -RedParam[Param.Kitcdmg]);
	}

	public override void OnReset()
	{
	}
}
