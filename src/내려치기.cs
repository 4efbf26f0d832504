/*
 * Timed buff that lowers the receiver's Atk Shield stat by Value10 on begin and adds the same
 * amount back on end.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 무기의 달인
public class 내려치기 : RedBuffScript {
	public override short ParamType { get { return 0; } }
	/// <summary>
	/// LifeTime is in milliseconds, so 3000 gives 3 seconds.
	/// </summary>
	public override float GetLifeTime() { return Property.LifeTime / 1000f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() { Receiver.Status.Add(StatusType.Atk, ValueType.Shield, -RedParam[Param.Value10]); }
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() { Receiver.Status.Add(StatusType.Atk, ValueType.Shield, RedParam[Param.Value10]); }
	public override void OnReset() {}
}
