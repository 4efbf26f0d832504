/*
 * Trigger that pulls each character it touches toward the sender. In OnDestroy for that character
 * it deals a Ratio-type hit of Value, then applies the trigger's optional move and buff. The
 * abnormal and Value are read once in OnBegin and reused for every character.
 */
using UnityEngine;
using System;
using Shared;
using SharedEngine;

public class 작살포 : RedTriggerScript
{
	Abnormal m_abnormal;
	int m_dmgRatio;

	public override int MaxVisitorCount
	{
		get { return Trigger.MaxVisitorCount; }
	}
	
	public override void OnStart()
	{
	}

	public override void OnBegin()
	{
		m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
		// Stored as the raw integer Value, without division, and passed straight to Hit as a Ratio
		// amount.
		m_dmgRatio = RedParam[Param.Value];
	}

	public override void OnEnter(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();

		ActorScript.CreateMoveEventToTarget(target, Sender, 0.20f, 0, 0.35f, false);
	}

	public override void OnUpdate()
	{
	}

	public override void OnLeave(GameObject visitor)
	{
	}
	
	public override void OnRepeat(GameObject visitor)
	{
	}
	
	public override void OnEnd()
	{
	}

	public override void OnDestroy(GameObject visitor)
	{
		var target = visitor.GetComponent<RedCharacter>();
		// A visitor without a RedCharacter component is ignored.
		if (null == target)
			return;

		ActorScript.Hit(Sender, target, ValueType.Ratio, m_dmgRatio, AtkAttribute.A8, m_abnormal, RedParam);
		
		// A MoveDistance of 0 means no move, and an empty EBuff means no buff.
		if (Trigger.MoveDistance != 0) {
			ActorScript.CreateMoveEvent(target, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0);
		}
		
		if (!string.IsNullOrEmpty(Trigger.EBuff)) {
			ActorScript.Buff(Sender, target, Trigger.EBuff, RedParam);
		}
	}
}
