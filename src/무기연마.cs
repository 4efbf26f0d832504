/*
 * Adds NormalAtkRange to the receiver's crit stat when the buff begins and subtracts it when the
 * buff ends. Both sides read the parameter again, so it must not change in between.
 */
using UnityEngine;
using Shared;
using SharedEngine;

public class 무기연마 : RedBuffScript
{
	public override short ParamType { get { return 0; } }

	public override float GetLifeTime()
	{
		return 0.0f;
	}

	public override float GetRepeatTime()
	{
		return 0.0f;
	}

	public override void OnBegin()
	{
		base.Receiver.Status.Add(StatusType.stat, ValueType.crit, base.RedParam[Param.NormalAtkRange], true); //크리티컬 증가
	}

	public override void OnRepeat()
	{

	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		base.Receiver.Status.Add(StatusType.stat, ValueType.crit, -base.RedParam[Param.NormalAtkRange], true); //크리티컬 감소
	}

	public override void OnReset()
	{

	}
}
