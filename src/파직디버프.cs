/*
 * Timed debuff lasting Property.LifeTime milliseconds that lowers the receiver's Atk HP stat by
 * Value3 and gives it back when it ends.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 파직 디버프
public class 파직디버프 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return Property.LifeTime / 1000f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() { Receiver.Status.Add(StatusType.Atk, ValueType.HP, -RedParam[Param.Value3]); }
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() { Receiver.Status.Add(StatusType.Atk, ValueType.HP, RedParam[Param.Value3]); }
	public override void OnReset() {}
}
