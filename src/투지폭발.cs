using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public partial class 투지폭발 : RedBuffScript
{
	Vector3 m_scale = Vector3.zero;

	#region Implementations

	public override short ParamType { get { return 0; } }

	public override float GetLifeTime() { return Property.LifeTime / 1000.0f; }

	public override float GetRepeatTime()
	{
		return 0f;
	}

	/// <summary>
	/// Timed buff that clears debuffs, raises max atk and spawns an area trigger.
	/// </summary>
	public override void OnBegin()
	{
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()

		Receiver.BuffManager.Remove(BuffTable.Kind.debuff, 0);

		// The atk bonus reads the defr param; OnEnd removes the same value.
		Receiver.Status.Add(StatusType.atk, ValueType.max, RedParam[Param.defr], true);
		ActorScript.CreateTrigger("ZhangfeiAT2", RedParam, Receiver, null, Vector3.up);
		// Subscribes OnBattle, which is not defined in this file.
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true);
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
		Receiver.Status.Add(StatusType.atk, ValueType.max, -RedParam[Param.defr], true);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion
}
