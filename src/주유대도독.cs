/*
 * Buff that adds Value15 to the receiver's AtkAdd Run stat and Value16 to its Atk Critical stat,
 * and subtracts both on end. The two stats use different status types, and each removal in OnEnd
 * must use the same type as its matching add.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 대도독
public class 주유대도독 : RedBuffScript {
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return 0f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Run, RedParam[Param.Value15]); Receiver.Status.Add(StatusType.Atk, ValueType.Critical, RedParam[Param.Value16]);
	}

	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() { Receiver.Status.Add(StatusType.AtkAdd, ValueType.Run, -RedParam[Param.Value15]); Receiver.Status.Add(StatusType.Atk, ValueType.Critical, -RedParam[Param.Value16]);
	}
	public override void OnReset() {}
}
