/*
 * Raises the receiver's own dodge by Value11 and its resistance to six abnormal states by Value17
 * while active. OnEnd applies the negated amounts to the same stat and to the same six states. The
 * state lists in OnBegin and OnEnd must stay in step, or resistance is left behind or
 * over-removed.
 */
using UnityEngine;

public class 순욱참모 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 순욱참모()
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
		Receiver.Status.Add(StatusType.Self, ValueType.Dodge, RedParam[Param.Value11], true);
		var resist = RedParam[Param.Value17];

		ActorScript.AddResistAbnormal(Receiver, Abnormal.Stun, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Burn, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Pain, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Fear, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Rebound, resist);
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnEnd()
	{
		Receiver.Status.Add(StatusType.Self, ValueType.Dodge, -RedParam[Param.Value11], true);

		// Reusing one negated value for all six states makes each removal the exact inverse of the
		// addition above: for Value17 = 20, each state goes +20 and then -20.
		var resist = RedParam[Param.Value17] * -1;
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Stun, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Burn, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Pain, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Fear, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Rebound, resist);
	}

	public override void OnReset()
	{
	}
}
