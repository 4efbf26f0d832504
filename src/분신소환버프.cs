/*
 * Lasts SkillUpMulti milliseconds. On the first nonzero damage hit the receiver takes, it
 * increments DynamicProperty slot 20 on the receiver and removes itself.
 */
using UnityEngine;
using SharedEngine.Game;

//손오공
public class 분신소환버프 : RedBuffScript
{
	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return base.RedParam[Param.SkillUpMulti] / 1000.0f;
	}

	public override float GetRepeatTime()
	{
		return 0.0f;
	}

	public override void OnBegin()
	{
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, true);
	}

	public override void OnRepeat()
	{

	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
	}

	public override void OnReset()
	{

	}

	private void OnBattle(BattleMsg battleMsg)
	{
		// Once slot 20 is above zero, hits are ignored, and the buff stays until its lifetime
		// ends.
		if ( battleMsg.MsgType != BattleMsgType.DAMAGE || battleMsg.Value == 0 || 0 < Receiver.DynamicProperty[20])
			return;

		Receiver.DynamicProperty[20]++;
		Receiver.RemoveBuff(Property.name);
	}
}
