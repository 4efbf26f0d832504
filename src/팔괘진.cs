/*
 * A trigger that pulls each visitor 0.15 units toward its centre on every repeat tick, measured on
 * the ground plane. When OnDestroy runs for a visitor, it hits the visitor with the CONST_DMG
 * attribute and the abnormal resolved in OnBegin. It also pushes the visitor when MoveDistance is
 * nonzero.
 */
using UnityEngine;
using SharedEngine;

//장로
public class 팔괘진 : RedTriggerScript
{
	private Abnormal m_abnormal;

	public override int MaxVisitorCount { get { return Trigger.MaxVisitorCount; } }

	public override void OnStart()
	{

	}

	public override void OnBegin()
	{
		m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
	}

	public override void OnUpdate()
	{

	}
	
	public override void OnEnter(GameObject visitor)
	{

	}
	
	public override void OnLeave(GameObject visitor)
	{
		
	}

	public override void OnRepeat(GameObject visitor)
	{
		RedCharacter target = visitor.GetComponent<RedCharacter>();
		if (target == null)
			return;

		Vector3 from = Vector3.zero;
		Vector3 to = Vector3.zero;

		from = Trigger.transform.position;
		to = target.transform.position;
		from.y = 0;
		to.y = 0;

		// from minus to points from the target toward the trigger, so the offset pulls inward.
		// Zeroing y keeps the pull horizontal. A target standing exactly at the centre gives a
		// zero vector, which Normalize returns as zero.
		Vector3 offset = Vector3.Normalize(from - to);
		offset *= 0.15f;
		target.MoveController.AddMoveOffset(offset);
	}
	
	public override void OnEnd()
	{

	}

	public override void OnDestroy(GameObject visitor)
	{
		RedCharacter target = visitor.GetComponent<RedCharacter>();
		ActorScript.Hit(Sender, target, ValueType.atk, 0, AtkAttribute.CONST_DMG, m_abnormal, RedParam);

		if (0 != Trigger.MoveDistance)
			ActorScript.CreateMoveEvent(target, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime);
	}
}
