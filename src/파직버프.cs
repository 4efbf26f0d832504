/*
 * Timed buff lasting Property.LifeTime milliseconds that raises the receiver's Atk Dodge stat by
 * Value13 and removes the same amount when it ends.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 파직 버프
public class 파직버프 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return Property.LifeTime / 1000f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() { Receiver.Status.Add(StatusType.Atk, ValueType.Dodge, RedParam[Param.Value13]); }
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() { Receiver.Status.Add(StatusType.Atk, ValueType.Dodge, -RedParam[Param.Value13]); }
	public override void OnReset() {}
}
