/*
 * Trigger area that sorts each visitor by its relation to the sender. Kin are healed by Ratio4.
 * Everyone else takes magic hit damage by Ratio5 with the abnormal chosen in OnBegin, and may also
 * be pushed by the trigger's move settings and given its EBuff. The values are read once in
 * OnBegin and reused for every later entry. Leaving, repeating and ending do nothing.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 권선징악 : RedTriggerScript
{
	private int m_healRatio;
	private int m_dmgRatio;
	private Abnormal m_abnormal;
	
	public override int MaxVisitorCount
	{
		get { return Trigger.MaxVisitorCount; }
	}
	
	public override void OnStart()
	{
	}
	
	public override void OnBegin()
	{
		m_healRatio = RedParam[Param.Ratio4];
		m_dmgRatio = RedParam[Param.Ratio5];
		// Resolves the abnormal once from the params and the trigger's own Abnormal field.
		m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
	}
	
	public override void OnUpdate()
	{
	}
	
	public override void OnEnter(GameObject visitor)
	{
		// The relation comes from the sender's and visitor's tags, so every relation other than
		// KIN falls into the damage branch.
		Relation relation = RelationMatrix.Instance.GetRelation(Sender.tag, visitor.tag);
		RedCharacter visitorScript = visitor.GetComponent<RedCharacter>();
		
		if(relation == Relation.KIN)
		{
			ActorScript.Heal(Sender, visitorScript, ValueType.CUR_HP, m_healRatio, Abnormal.NONE, RedParam);
		}
		else
		{
			ActorScript.Hit(Sender, visitorScript, ValueType.CUR_HP, m_dmgRatio, AtkAttribute.MAGIC, m_abnormal, RedParam);
			
			// A MoveDistance of 0 skips the push event.
			if(Trigger.MoveDistance != 0)
			{
				ActorScript.CreateMoveEvent(visitorScript, Trigger, 
				  Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0);
			}
			
			// A null or empty EBuff skips the extra buff.
			if(!string.IsNullOrEmpty(Trigger.EBuff))
			{
				ActorScript.Buff(Sender, visitorScript, Trigger.EBuff, RedParam);
			}
		}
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
	}
}
