using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that stops one killing blow, leaving the receiver at 1 HP, then spawns a trigger and
/// removes itself.
/// </summary>
public class 최후의저항 : RedBuffScript
{
	#region Implementations

	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return 0f;
	}

	public override float GetRepeatTime()
	{
		return 0f;
	}

	public override void OnBegin()
	{
		// 시작 시에 한번만 호출됩니다.
		// GetLifeTime() / GetRepeatTime()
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
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
	}

	public override void OnReset()
	{
		// 도중에 같은 버프가 겹쳐서 유지될 때 호출됩니다.
	}

	#endregion

	void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.attack)
			return;
		int expectation = Receiver.Status.HP - battleMsg.Value;
		// Only a hit that would take HP to zero or below is changed.
		if (0 < expectation) return;

		// The damage is cut so exactly 1 HP remains; removing the buff makes this a one-time save.
		battleMsg.Value = Receiver.Status.HP - 1;
		ActorScript.CreateTrigger("ZhangfeiPT2", RedParam, Receiver, Receiver, Vector3.up);
		Receiver.RemoveBuff(Property.name);
	}
}
