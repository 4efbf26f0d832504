using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// Passive that spawns a trigger on the receiver on every attack it sends.
/// </summary>
public class 흡혈 : RedBuffScript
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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, true);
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
		ActorScript.ObserveSenderBattle(Receiver, OnBattle, false);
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
		// This fires on every attack message, with no check on attack type or damage value.
		ActorScript.CreateTrigger("HumankingPT2", RedParam, Receiver, Receiver, Vector3.up);
	}
}
