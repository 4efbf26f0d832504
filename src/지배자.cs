/*
 * Raises the receiver's own Ratio stat by Value1 and its resistance to six abnormal states, GunJa
 * among them, by Value17 while active. OnEnd subtracts Value1 and applies the negated Value17 to
 * the same six states. Adding or removing a state in one method without the other leaves
 * resistance unbalanced.
 */
using UnityEngine;

public class 지배자 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 지배자()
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
		Receiver.Status.Add(StatusType.Self, ValueType.Ratio, RedParam[Param.Value1], true);
		var resist = RedParam[Param.Value17];

		ActorScript.AddResistAbnormal(Receiver, Abnormal.Stun, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Burn, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Pain, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.GunJa, resist);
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
		Receiver.Status.Add(StatusType.Self, ValueType.Ratio, -RedParam[Param.Value1], true);
		// The value is negated once, so every removal is the exact inverse of its addition: with
		// Value17 = 15, each state goes +15 and later -15.
		var resist = RedParam[Param.Value17] * -1;
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Stun, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Burn, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Freeze, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Pain, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.GunJa, resist);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.Rebound, resist);
	}

	public override void OnReset()
	{
	}
}
