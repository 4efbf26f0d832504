/*
 * Area trigger that hits each character on entering and again on each repeat, using damage ratio
 * Value8 and the abnormal flags taken from the trigger's table. OnBegin caches both values, so
 * OnEnter and OnRepeat depend on it having run first. Each hit may drop Freeze from the flags and
 * may push the visitor.
 */
using UnityEngine;
using SharedEngine;
using Shared;
using Table;

// 눈 보라
public class 눈보라 : RedTriggerScript
{
	int m_ratio;
	Abnormal m_abnormal;

	public override int MaxVisitorCount { get {return Trigger.MaxVisitorCount; } }

	public override void OnStart() {}
	public override void OnBegin() {
		m_ratio = RedParam[Param.Value8];
		m_abnormal = ActorScript.GetAbnormal(RedParam, Trigger.Abnormal);
	}

	public override void OnUpdate() {}
	public override void OnEnter(GameObject visitor)
	{
		var red = visitor.GetComponent<RedCharacter>();
		// Visitors without a RedCharacter component are ignored.
		if(null == red) return;

		Abnormal abnormal = m_abnormal;
		// The integer Random.Range excludes 100, so 0 to 49 out of 0 to 99 clears Freeze half the
		// time. Working on a local copy leaves m_abnormal intact for later hits.
		if(Random.Range(0, 100) < 50)
			abnormal &= ~Abnormal.Freeze;

		ActorScript.Hit(Sender, red, ValueType.HP, m_ratio, AtkAttribute.Pressure, abnormal, RedParam);
		// A MoveDistance of zero means no push.
		if(0 != Trigger.MoveDistance)
		{
			ActorScript.CreateMoveEvent(red, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0f);
		}
	}

	public override void OnLeave(GameObject visitor) {}
	/// <summary>
	/// Applies the same hit as OnEnter to visitors still inside at each repeat.
	/// </summary>
	public override void OnRepeat(GameObject visitor)
	{
		var red = visitor.GetComponent<RedCharacter>();
		if(null == red) return;

		Abnormal abnormal = m_abnormal;
		if(Random.Range(0, 100) < 50)
			abnormal &= ~Abnormal.Freeze;

		ActorScript.Hit(Sender, red, ValueType.HP, m_ratio, AtkAttribute.Pressure, abnormal, RedParam);
		if(0 != Trigger.MoveDistance)
		{
			ActorScript.CreateMoveEvent(red, Trigger, Trigger.MoveDirection, Trigger.MoveDistance, Trigger.MoveLifeTime, 0f);
		}
	}
	public override void OnEnd() {}
	public override void OnDestroy(GameObject visitor) {}
}
