/*
 * A trigger that heals each visitor when it enters and again on every repeat tick. The heal uses
 * the sender's atk value and the HealUpRatio ratio.
 */
using UnityEngine;
using SharedEngine;

//남만2
public class 생문 : RedTriggerScript
{
	private int m_ratio;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{

	}

	public override void OnBegin()
	{
		// m_ratio stays zero until this runs, so heals before OnBegin would use a ratio of zero.
		m_ratio = base.RedParam[Param.HealUpRatio];
	}

	public override void OnUpdate()
	{

	}
	
	public override void OnEnter(GameObject visitor)
	{
		RedCharacter target = visitor.GetComponent<RedCharacter>();
		ActorScript.Heal(Sender, target, ValueType.atk, m_ratio);
	}
	
	public override void OnLeave(GameObject visitor)
	{
		
	}

	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter target = visitor.GetComponent<RedCharacter>();
		ActorScript.Heal(Sender, target, ValueType.atk, m_ratio);
	}
	
	public override void OnEnd()
	{

	}

	public override void OnDestroy(GameObject visitor)
    {
         
	}
}
