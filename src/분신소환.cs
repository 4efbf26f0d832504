/*
 * When it is not cooling down, each nonzero damage hit the receiver takes creates the
 * MonkeykingPT3 trigger on the receiver. It then locks until a delay timer of SkillUpMulti
 * milliseconds clears the lock.
 */
using UnityEngine;
using Shared;
using SharedEngine;
using SharedEngine.Game;

//손오공
public class 분신소환 : RedBuffScript
{
    private float m_coolTime;
    private bool m_isUsable = true;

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
		// Converts milliseconds to seconds, so 8000 gives an 8-second cooldown.
		m_coolTime = base.RedParam[Param.SkillUpMulti] / 1000.0f;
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
		if ( battleMsg.MsgType != BattleMsgType.DAMAGE || battleMsg.Value == 0 || !m_isUsable)
			return;

        // The lock is set first, so hits during the cooldown do nothing.
        m_isUsable = false;
		ActorScript.CreateTrigger("MonkeykingPT3", RedParam, Receiver, Receiver, Vector3.up);
		SingleTon<TimeCommandManager>.Instance.Register(m_coolTime, false, true, TimerType.DELAY, () =>
		{
			m_isUsable = true;
		});
	}
}
