/*
 * Freeze debuff lasting Value22 milliseconds. It swaps the receiver's texture, pauses the receiver
 * for the same time, and zeroes each nonzero attack it receives while showing an Invincible
 * effect. OnReset re-pauses for a full duration, and OnEnd restores the texture and unsubscribes.
 */
using UnityEngine;
using SharedEngine;
using Shared;

// 빙결
public class 빙결버프 : RedBuffScript
{
	public override short ParamType { get { return 0; } }
	public override float GetLifeTime() { return RedParam[Param.Value22] / 1000f; }
	public override float GetRepeatTime() { return 0f; }

	public override void OnBegin() {
		ActorScript.SetTexture(Receiver, "tex_ice");
		ActorScript.Pause(Receiver, RedParam[Param.Value22] / 1000f);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 0);
	}
	public override void OnRepeat() {}
	public override void OnUpdate() {}
	public override void OnEnd() {
		ActorScript.ResetTexture(Receiver);
		ActorScript.ObserveRecvBattle(Receiver, OnBattle, false, int.MaxValue);
	}
	public override void OnReset() { ActorScript.Pause(Receiver, RedParam[Param.Value22] / 1000f); }

	void OnBattle(BattleMsg battleMsg)
	{
		// Attacks that already deal zero are skipped, so the effect is not replayed for them.
		if(BattleMsgType.Attack != battleMsg.MsgType || 0 == battleMsg.Value)
			return;

		battleMsg.Value = 0;
		PlayMsgFX(Receiver, "Invincible", "Invincible");
	}
}
