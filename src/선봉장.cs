/*
 * Buff that adds Value13 dodge and Value17 resistance to Chaos, Turn, Laid and Sleep on begin,
 * then removes exactly those amounts on end.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 잡힐 수 없는 힘
public class 선봉장 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	/// <summary>
	/// All four states share one rate, so a Value17 of 40 adds 40 to each.
	/// </summary>
	public override void OnBegin() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Dodge, RedParam[Param.Value13]); 		int rate = RedParam [Param.Value17];
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Chaos, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Turn, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Laid, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Sleep, rate);		}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	/// <summary>
	/// Negating Value17 mirrors OnBegin. The two lists of states must stay identical, or resistance
	/// lingers after the buff ends.
	/// </summary>
	public override void OnEnd() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Dodge, -RedParam[Param.Value13]);		int rate = RedParam [Param.Value17] * -1;
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Chaos, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Turn, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Laid, rate);
				ActorScript.AddResistAbnormal (Receiver, Abnormal.Sleep, rate);		}
	public override void OnReset() {}
}
