using SharedEngine;
using SharedEngine.Game;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Area trigger that gives atk ratio to each unit inside and takes it back on leave or when the
/// trigger ends.
/// </summary>
public class 군주의덕트리거 : RedTriggerScript
{
	List<RedCharacter> m_friends = new List<RedCharacter>();	// 내 싸이드의 동맹(나포함)

	#region Implementations

	public override int MaxVisitorCount
	{
		get { return Trigger.MaxVisitorCount; }
	}

	public override void OnStart()
	{
		// 생성이 되었을 때
	}

	public override void OnBegin()
	{
		// 시작이 되었을때
	}

	public override void OnUpdate()
	{
		// 매 프레임 마다
	}

	public override void OnEnd()
	{
		// 끝났을 때
		foreach (var u in m_friends) {
			u.Status.Add(StatusType.atk, ValueType.ratio, -RedParam[Param.atkr], true);
		}
		m_friends.Clear();
	}

	public override void OnEnter(GameObject visitor)
	{
		// 유닛이 트리거에 들어왔을 때
		var unit = visitor.GetComponent<RedCharacter>();
		// Guards against a duplicate enter so the bonus is never applied twice to one unit.
		if (m_friends.Contains(unit)) return;

		unit.Status.Add(StatusType.atk, ValueType.ratio, RedParam[Param.atkr], true);
		m_friends.Add(unit);
	}

	public override void OnLeave(GameObject visitor)
	{
		// 유닛이 트리거에 나갔을 때
		var unit = visitor.GetComponent<RedCharacter>();
		// The bonus is removed only for units that received it, since Remove returns false
		// otherwise.
		if (m_friends.Remove(unit)) {
			unit.Status.Add(StatusType.atk, ValueType.ratio, -RedParam[Param.atkr], true);
		}
	}

	public override void OnRepeat(GameObject visitor)
	{
		// 유닛이 트리거에 있을 때 일정시간 간격으로 (repeatTime / repeatCount)
	}

	public override void OnDestroy(GameObject visitor)
	{
		// 유닛이 트리거에서 강제로 나가게 될 때
	}

	#endregion
}
