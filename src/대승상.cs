/*
 * Buff that adds Value1 to the receiver's attack damage and Value17 to its resistance against
 * Fear, Slow, Regidity, Poison and Weak, then takes both back on end. OnEnd passes
 * forceApply:false when it removes the damage, which OnBegin does not pass when it adds it.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 강맹의 기운
public class 대승상 : RedBuffScript
{	// 평타_공격력_증가:Value[Atk] = -
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	/// <summary>
	/// All five states share one rate, so a Value17 of 20 adds 20 to each.
	/// </summary>
	public override void OnBegin() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Dmg, RedParam[Param.Value1]); int rate = RedParam [Param.Value17];
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Fear, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Slow, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Regidity, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Poison, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Weak, rate);		}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	/// <summary>
	/// The -1 factor mirrors OnBegin. The states listed here must match those in OnBegin, or
	/// resistance is left behind.
	/// </summary>
	public override void OnEnd() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Dmg, -RedParam[Param.Value1], forceApply:false);		int rate = RedParam [Param.Value17] * -1;
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Fear, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Slow, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Regidity, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Poison, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Weak, rate);		}
	public override void OnReset() {}
}
