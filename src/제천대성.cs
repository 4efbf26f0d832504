/*
 * While active, adds AttRange to the receiver's invincible atk value and watches the damage the
 * receiver sends. Against a target that has BLEEDING, that damage is raised by UseDistance/1000 of
 * itself.
 */
using UnityEngine;
using SharedEngine.Game;

//손오공
public class 제천대성 : RedBuffScript
{
	private float m_dmgRatio;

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
		m_dmgRatio = base.RedParam[Param.UseDistance] / 1000.0f;

		base.Receiver.Status.Add(StatusType.invincible, ValueType.atk, base.RedParam[Param.AttRange], true); //원숭이왕 기본 공격속도 증가

		ActorScript.ObserveSenderBattle(Receiver, this.OnBattle, true, 1);
	}

	public override void OnRepeat()
	{

	}

	public override void OnUpdate()
	{

	}

	public override void OnEnd()
	{
		base.Receiver.Status.Add(StatusType.invincible, ValueType.atk, -base.RedParam[Param.AttRange], true); //원숭이왕 기본 공격속도 감소
        
		ActorScript.ObserveSenderBattle(Receiver, this.OnBattle, false);
	}

	public override void OnReset()
	{

	}

	private void OnBattle(BattleMsg battleMsg)
	{
		if (battleMsg.MsgType != BattleMsgType.DAMAGE)
			return;

		
		if (battleMsg.Receiver.HasAbnormal(Abnormal.BLEEDING))
		{
			// With a ratio of 0.25, 200 becomes 250. Rounding is applied to the float sum after
			// the bonus is added.
			battleMsg.Value = Mathf.RoundToInt(battleMsg.Value + (battleMsg.Value * m_dmgRatio));
		}
	}
}
