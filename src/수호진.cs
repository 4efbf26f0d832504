/*
 * Trigger area that heals each entering visitor by Ratio4 from the sender, regardless of relation.
 * It also increments the visitor's DynamicProperty slot 20 on every entry.
 */
using System;
using UnityEngine;
using SharedEngine;
using SharedEngine.Game;

public class 수호진 : RedTriggerScript
{
	private int m_healRatio;
	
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
	}
	
	public override void OnUpdate()
	{
	}
	
	public override void OnEnter(GameObject visitor)
	{
		RedCharacter visitorScript = visitor.GetComponent<RedCharacter>();
		ActorScript.Heal(Sender, visitorScript, ValueType.CUR_HP, m_healRatio, Abnormal.NONE, RedParam);
		
		// Incremented once per entry. OnLeave leaves it unchanged, so repeated entries keep
		// adding.
		++visitorScript.DynamicProperty[20];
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
