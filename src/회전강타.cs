/*
 * For the property's lifetime, converted from milliseconds, removes the receiver's debuffs, adds
 * DefAdd to its hitrate stat, heals it by HealUpRatio and subscribes OnBattle. OnEnd takes away
 * the hitrate bonus and unsubscribes.
 */
using UnityEngine;
using SharedEngine;

//저팔계
public partial class 회전강타 : RedBuffScript
{
	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return Property.LifeTime / 1000.0f;
	}

	public override float GetRepeatTime()
	{
		return 0.0f;
	}

	public override void OnBegin()
	{
		//디버프류 해제
		Receiver.BuffManager.Remove(BuffTable.Kind.debuff, 0);
		//공속증가
		Receiver.Status.Add(StatusType.stat, ValueType.hitrate, base.RedParam[Param.DefAdd], true);
		//힐
		ActorScript.Heal(Receiver, Receiver, ValueType.hp, RedParam[Param.HealUpRatio], Abnormal.NONE, RedParam);//체력 회복
		//이벤트 등록
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, true);
	}

	public override void OnRepeat()
	{

	}

	public override void OnUpdate()
	{

	}

	/// <summary>
	/// Only the hitrate bonus and the subscription are reversed here. The debuff removal and the
	/// heal in OnBegin are one-off effects.
	/// </summary>
	public override void OnEnd()
	{
		//공속감소
		Receiver.Status.Add(StatusType.stat, ValueType.hitrate, -base.RedParam[Param.DefAdd], true);
		//이벤트 제거
		ActorScript.ObserveRecvBattle(Receiver, this.OnBattle, false);
	}

	public override void OnReset()
	{

	}
}
