/*
 * While the buff is active, the receiver's resist status rises by resb under the basic value type,
 * and resi is added to resistance against five abnormal kinds. OnEnd subtracts the same parameter
 * values.
 */
using SharedEngine;
using UnityEngine;

public class 태평도 : RedBuffScript
{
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
		Receiver.Status.Add(StatusType.resist, ValueType.basic, RedParam[Param.resb], true);
		// OnEnd negates this same resi value for the same five kinds. A kind added here must be
		// added there too, or its bonus outlives the buff.
		int ratio = RedParam[Param.resi];
		ActorScript.AddResistAbnormal(Receiver, Abnormal.poison, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fear, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.bleed, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.cold, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.confusion, ratio);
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
		Receiver.Status.Add(StatusType.resist, ValueType.basic, -RedParam[Param.resb], true);
		// Multiplying by -1 turns, say, 200 into -200, which undoes OnBegin exactly as long as
		// resi has not changed.
		int ratio = RedParam[Param.resi] * -1;
		ActorScript.AddResistAbnormal(Receiver, Abnormal.poison, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fear, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.bleed, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.cold, ratio);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.confusion, ratio);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion
}
