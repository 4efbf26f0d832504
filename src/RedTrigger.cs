/*
 * Trigger scripts that apply a skill's effects to characters. The RedTriggerScript types react to
 * visitors of an area. Those that carry an abnormal resolve it in OnBegin from RedParam and
 * Trigger.Abnormal, and the hit types also cache RedParam[Param.HitType]. OnEnter then damages,
 * heals, buffs or sends the abnormal to the visitor, and may start a move event and an enemy buff.
 * OnRepeat deals further damage with Abnormal.None, so the abnormal comes only with the first
 * contact. The RedTargetTriggerScript types act once, in OnDoneMove, on their Receiver. They skip
 * a missing receiver and, except TTNormalHit and TTRecovery, a dead one.
 */
using SharedEngine;
using UnityEngine;

/// <summary>
/// Sends the abnormal on each entry and does nothing on repeat or leave.
/// </summary>
public class TAbnormal : RedTriggerScript
{
	Abnormal m_abnormal;

	/// <summary>
	/// The visitor limit is read from the trigger's own data.
	/// </summary>
	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	/// <summary>
	/// OnEnter reads m_abnormal, so OnBegin has to run before any visitor enters.
	/// </summary>
	public override void OnBegin()
	{
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{ SendAbnormal(Sender, visitor, m_abnormal, RedParam); }
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Like TAbnormal, but it can also start a move event on each entrant. It also gives the sender the
/// friend buff once, when the trigger ends.
/// </summary>
public class TAbnormalSelfBuff : RedTriggerScript
{
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	/// <summary>
	/// Runs whether or not any visitor entered.
	/// </summary>
	public override void OnEnd()
	{ Buff(Sender,Sender,Trigger.FBuff,RedParam); }

	public override void OnEnter(GameObject visitor)
	{
		SendAbnormal(Sender, visitor, m_abnormal, RedParam);
		// A MoveDistance of 0 means no move event is started.
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitor,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
	}
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Gives each entering visitor the enemy buff, Trigger.EBuff.
/// </summary>
public class TEnemyBuff : RedTriggerScript
{
	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{ Buff(Sender,visitor,Trigger.EBuff,RedParam); }
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Same as TEnemyBuff, but applies the friend buff, Trigger.FBuff.
/// </summary>
public class TFriendBuff : RedTriggerScript
{
	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{ Buff(Sender,visitor,Trigger.FBuff,RedParam); }
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Heals each entrant by an amount scaled from attack, with the ratio taken from
/// RedParam[Param.HitRatio]. The heal also carries the resolved abnormal.
/// </summary>
public class THealAtk : RedTriggerScript
{
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{ Heal(Sender,visitor,HealRatio.Atk,RedParam[Param.HitRatio],m_abnormal,RedParam); }
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Same as THealAtk, but the heal is scaled by HealRatio.HP.
/// </summary>
public class THealHP : RedTriggerScript
{
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{ Heal(Sender,visitor,HealRatio.HP,RedParam[Param.HitRatio],m_abnormal,RedParam); }
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{}
	public override void OnDestroy(GameObject visitor)
	{}
}

public class TSkillHit : RedTriggerScript
{
	/// <summary>
	/// Read from Param.HitType, not Param.HitRatio, and passed as the ratio argument of every Hit.
	/// </summary>
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_ratio = RedParam[Param.HitType];
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{
		// First contact: damage carries the abnormal. The move event and enemy buff follow only
		// when MoveDistance is non-zero and EBuff is non-empty.
		Hit(Sender,visitor,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,m_abnormal,RedParam);
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitor,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
		if(false == string.IsNullOrEmpty(Trigger.EBuff)) Buff(Sender,visitor,Trigger.EBuff,RedParam);
	}
	public override void OnLeave(GameObject visitor)
	{}
	/// <summary>
	/// Repeated contact deals damage only. It skips visitors that have no RedCharacter component,
	/// and it never resends the abnormal.
	/// </summary>
	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter visitee = visitor.GetComponent<RedCharacter>();
		if(null == visitee) return;

		Hit(Sender,visitee,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,Abnormal.None,RedParam);
	}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Same flow as TSkillHit, but every Hit uses AtkRatio.Defense instead of AtkRatio.Damage.
/// </summary>
public class TSkillHitDef : RedTriggerScript
{
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_ratio = RedParam[Param.HitType];
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{
		Hit(Sender,visitor,AtkRatio.Defense,m_ratio,AtkAttribute.Skill,m_abnormal,RedParam);
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitor,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
		if(false == string.IsNullOrEmpty(Trigger.EBuff)) Buff(Sender,visitor,Trigger.EBuff,RedParam);
	}
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter visitee = visitor.GetComponent<RedCharacter>();
		if(null == visitee) return;

		Hit(Sender,visitee,AtkRatio.Defense,m_ratio,AtkAttribute.Skill,Abnormal.None,RedParam);
	}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Entry does nothing. Repeats deal plain damage, and the abnormal, move event and enemy buff land
/// only when the visitor is destroyed.
/// </summary>
public class TSkillHitDestroy : RedTriggerScript
{
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_ratio = RedParam[Param.HitType];
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{}
	public override void OnLeave(GameObject visitor)
	{}
	/// <summary>
	/// Unlike the other hit types, this passes the GameObject without checking for a RedCharacter
	/// component.
	/// </summary>
	public override void OnRepeat(GameObject visitor)
	{
		Hit(Sender,visitor,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,Abnormal.None,RedParam);
	}
	public override void OnDestroy(GameObject visitor)
	{
		// Visitors without a RedCharacter component get no final hit.
		RedCharacter visitee = visitor.GetComponent<RedCharacter>();
		if(null == visitee) return;

		Hit(Sender,visitee,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,m_abnormal,RedParam);
		// The move event goes to the component found on the visitor, while the buff below is given
		// the GameObject.
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitee,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
		if(false == string.IsNullOrEmpty(Trigger.EBuff)) Buff(Sender,visitor,Trigger.EBuff,RedParam);
	}
}

/// <summary>
/// Same flow as TSkillHit, with AtkAttribute.Ignore combined bitwise with Skill on every hit.
/// </summary>
public class TSkillHitIgnore : RedTriggerScript
{
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_ratio = RedParam[Param.HitType];
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{}

	public override void OnEnter(GameObject visitor)
	{
		Hit(Sender,visitor,AtkRatio.Damage,m_ratio,AtkAttribute.Skill|AtkAttribute.Ignore,m_abnormal,RedParam);
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitor,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
		if(false == string.IsNullOrEmpty(Trigger.EBuff)) Buff(Sender,visitor,Trigger.EBuff,RedParam);
	}
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter visitee = visitor.GetComponent<RedCharacter>();
		if(null == visitee) return;

		Hit(Sender,visitee,AtkRatio.Damage,m_ratio,AtkAttribute.Skill|AtkAttribute.Ignore,Abnormal.None,RedParam);
	}
	public override void OnDestroy(GameObject visitor)
	{}
}

/// <summary>
/// Hits like TSkillHit and gives the sender the friend buff once, when the trigger ends.
/// </summary>
public class TSkillHitSelfBuff : RedTriggerScript
{
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{}
	public override void OnBegin()
	{
		m_ratio = RedParam[Param.HitType];
		m_abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
	}
	public override void OnUpdate()
	{}
	public override void OnEnd()
	{ Buff(Sender,Sender,Trigger.FBuff,RedParam); }

	public override void OnEnter(GameObject visitor)
	{
		Hit(Sender,visitor,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,m_abnormal,RedParam);
		if(0 != Trigger.MoveDistance)
			CreateMoveEvent(visitor,Trigger,Trigger.MoveDirection,Trigger.MoveDistance,Trigger.MoveLifeTime);
		if(false == string.IsNullOrEmpty(Trigger.EBuff)) Buff(Sender,visitor,Trigger.EBuff,RedParam);
	}
	public override void OnLeave(GameObject visitor)
	{}
	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter visitee = visitor.GetComponent<RedCharacter>();
		if(null == visitee) return;

		Hit(Sender,visitee,AtkRatio.Damage,m_ratio,AtkAttribute.Skill,Abnormal.None,RedParam);
	}
	public override void OnDestroy(GameObject visitor)
	{}
}

public class TTAbnormal : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		// Nothing happens if the receiver is gone or already dead when the move finishes.
		if(null == Receiver || Receiver.IsDead()) return;

		// The abnormal is resolved on arrival rather than cached in OnBegin.
		Abnormal abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
		SendAbnormal(Sender,Receiver,abnormal,RedParam);
	}
}

public class TTBuff : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		// Both buffs need a live receiver: the sender gets FBuff and the receiver gets EBuff.
		if(null == Receiver || Receiver.IsDead()) return;
		Buff(Sender,Sender,Trigger.FBuff,RedParam);
		Buff(Sender,Receiver,Trigger.EBuff,RedParam);
	}
}

/// <summary>
/// Gives a live receiver the enemy buff on arrival.
/// </summary>
public class TTEnemyBuff : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		if(null == Receiver || Receiver.IsDead()) return;
		Buff(Sender,Receiver,Trigger.EBuff,RedParam);
	}
}

/// <summary>
/// Gives a live receiver the friend buff on arrival.
/// </summary>
public class TTFriendBuff : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		if(null == Receiver || Receiver.IsDead()) return;
		Buff(Sender,Receiver,Trigger.FBuff,RedParam);
	}
}

public class TTHealAtk : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		if(null == Receiver || Receiver.IsDead()) return;
		Abnormal abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
		// The heal ratio comes from Param.HitRatio, scaled by HealRatio.Atk.
		int healRatio = RedParam[Param.HitRatio];
		Heal(Sender,Receiver,HealRatio.Atk,healRatio,abnormal,RedParam);
	}
}

/// <summary>
/// Same as TTHealAtk, but the heal is scaled by HealRatio.HP.
/// </summary>
public class TTHealHP : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		if(null == Receiver || Receiver.IsDead()) return;
		Abnormal abnormal = GetAbnormal(RedParam,Trigger.Abnormal);
		int healRatio = RedParam[Param.HitRatio];
		Heal(Sender,Receiver,HealRatio.HP,healRatio,abnormal,RedParam);
	}
}

public class TTNormalHit : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		// Only a missing receiver is skipped; there is no dead check.
		if(null == Receiver) return;
		// Damage is attributed to Actor, not Sender, and uses the sender's HitRatio with the
		// Normal attribute.
		Hit(Actor,Receiver,AtkRatio.Damage,Sender.HitRatio,AtkAttribute.Normal);
	}
}

public class TTRecovery : RedTargetTriggerScript
{
	public override void OnBegin()
	{}
	public override void OnEnd()
	{}
	public override void OnUpdate()
	{}

	public override void OnDoneMove()
	{
		if(null == Receiver) return;
		// Collects friends within 40.0 of the receiver, ordered nearest first. An empty result
		// heals no one.
		RedCharacter[] friends = FindFriends(Receiver,40.0f,Target.SortType.ShortDistance,-1);
		int recoveryBallHP = SettingTable.s_recoveryBallHP.Data;
		int recoveryBallRage = SettingTable.s_recoveryBallRage.Data;
		for(int i=0; i<friends.Length; ++i)
		{
			// Each friend is both source and target of its own HP heal, using the setting value as
			// the ratio. Rage is then added from a second setting.
			Heal(friends[i],friends[i],HealRatio.HP,recoveryBallHP,Abnormal.None);
			friends[i].AddRage(recoveryBallRage);
		}
	}
}
