/*
 * While the buff is active, the receiver's atk status rises by the castr parameter under the cast
 * value type, and a resistance of 1000 is added for sixteen abnormal kinds. Both are taken back by
 * the same amounts in OnEnd. The buff has no battle handler; it works only through the
 * OnBegin/OnEnd pair. The two lists must therefore match in kind and amount, or a residue stays on
 * the receiver after expiry.
 */
using SharedEngine;
using SharedEngine.Game;

public class 무기막기두번째 : RedBuffScript
{
	#region Implementations

	public override short ParamType { get { return 0; } }

	/// <summary>
	/// The lifetime is the configured LifeTime divided by 1000, so a stored 8000 gives 8.0f.
	/// </summary>
	public override float GetLifeTime() { return Property.LifeTime / 1000.0f; }

	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin()
	{
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
		Receiver.Status.Add(StatusType.atk, ValueType.cast, RedParam[Param.castr], true);
		// Each of these sixteen calls has a matching -1000 call in OnEnd. Adding or dropping a
		// kind on one side only leaves the receiver's resistance shifted for good.
		ActorScript.AddResistAbnormal(Receiver, Abnormal.knockback, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.stun, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.slow, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.blind, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fear, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fire, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.bleed, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.silence, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.cold, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.curse, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.sleep, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.petrif, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.charm, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.confusion, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.poison, 1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.oozing, 1000);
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
		Receiver.Status.Add(StatusType.atk, ValueType.cast, -RedParam[Param.castr], true);
		// Undo in the same order as OnBegin. castr is read again here rather than cached, so it
		// must not change while the buff runs.
		ActorScript.AddResistAbnormal(Receiver, Abnormal.knockback, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.stun, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.slow, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.blind, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fear, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.fire, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.bleed, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.silence, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.cold, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.curse, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.sleep, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.petrif, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.charm, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.confusion, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.poison, -1000);
		ActorScript.AddResistAbnormal(Receiver, Abnormal.oozing, -1000);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion
}
