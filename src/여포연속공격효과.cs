/*
 * Raises the receiver's attack speed by Gongkspd percent for a limited time and lowers it by the
 * same amount when the buff ends.
 */
using UnityEngine;
using SharedEngine;
using Shared;

public class 여포연속공격효과 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public override float GetLifeTime()
	{
		// Property.LifeTime is divided by 1000, so a value of 3000 yields a lifetime of 3.0.
		return Property.LifeTime / 1000f;
	}

	public override float GetRepeatTime()
	{
		return 0;
	}

	public override void OnBegin()
	{
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Percent, RedParam[Param.Gongkspd]);

		// Called after each status change so the new attack speed takes effect.
		ActorScript.ApplyAtkSpd(Receiver);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.AtkSpd, ValueType.Percent, -RedParam[Param.Gongkspd]);

		ActorScript.ApplyAtkSpd(Receiver);
	}

	public override void OnReset()
	{
	}
}
