/*
 * Buff that adds Value14 penetration and Value17 resistance to Chaos, Turn, Laid and Sleep on
 * begin, then reverses both with the same parameters on end.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 무기의 달인
public class 무기의달인 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	/// <summary>
	/// All four states share one rate, so a Value17 of 25 adds 25 to each.
	/// </summary>
	public override void OnBegin() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Penetration, RedParam[Param.Value14]); 		int rate = RedParam [Param.Value17];
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Chaos, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Turn, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Laid, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Sleep, rate);		}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	/// <summary>
	/// The negated amounts undo OnBegin only if Value14 and Value17 are unchanged in between.
	/// </summary>
	public override void OnEnd() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Penetration, -RedParam[Param.Value14]);		int rate = RedParam [Param.Value17] * -1;
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Chaos, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Turn, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Laid, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Sleep, rate);		}
	public override void OnReset() {}
}
