/*
 * While the buff lasts, adds the DefAdd and HitReductAdd parameters to the receiver's invincible
 * hitrate and hitreduct values. OnEnd adds their negatives, so both ends must read the same
 * parameter values for the status to return to where it started.
 */
using UnityEngine;
using SharedEngine;

//저팔계
public class 단단한피부 : RedBuffScript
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
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitrate, base.RedParam[Param.DefAdd],true); //저팔계 기본 방어력 증가
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitreduct, base.RedParam[Param.HitReductAdd], true);//지속 피해 감소
	}

	public override void OnRepeat()
	{
	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitrate, -base.RedParam[Param.DefAdd], true);//저팔계 기본 방어력 감소
		base.Receiver.Status.Add(StatusType.invincible, ValueType.hitreduct, -base.RedParam[Param.HitReductAdd], true);//지속 피해 감소
	}

	public override void OnReset()
	{

	}
}
