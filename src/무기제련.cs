/*
 * Buff that adds Value16 to the receiver's critical stat on begin and subtracts the same amount on
 * end.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 무기제련
public class 무기제련 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		Receiver.Status.Add(StatusType.AtkAdd, ValueType.Critical, RedParam[Param.Value16]);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd()
	{
		// This negates the OnBegin amount, so Value16 must be the same when the buff ends.
		Receiver.Status.Add(StatusType.AtkAdd, ValueType.Critical, -RedParam[Param.Value16]);
	}
	public override void OnReset() {}
}
