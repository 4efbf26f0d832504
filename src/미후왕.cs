/*
 * Raises the receiver's own dodge by Value11 and its resistance to six abnormal states by Value17
 * while active. OnEnd reverses both by subtracting Value11 and passing the negated Value17 to the
 * same six states. The receiver's totals return to their prior values only while both methods read
 * the same parameters and list the same states, so a state added to one list must be added to the
 * other.
 */
using UnityEngine;

public class 미후왕 : RedBuffScript
{
	public override short ParamType
	{
		get { return 0; }
	}

	public 미후왕()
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

		// Negating once and reusing the value makes each removal the exact inverse of its addition
		// in OnBegin: with Value17 = 20, each state goes +20 and later -20.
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
