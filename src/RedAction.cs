/*
 * Action scripts for a RedCharacter: each one names the animations it plays and reacts to begin,
 * per-frame update and end calls. The Agent setter binds the component as a RedCharacter, so a
 * component of any other type binds null. Most scripts build AnimNames once on the first
 * GetAnimNames call, from BoneBaseName and a fixed clip suffix. They leave by naming the next
 * action through SetAction, usually "Idle". DoSkill is the involved one: it takes CastingSkill in
 * OnBegin and plays timed effects from the skill's table data. It then passes control to the skill
 * script's own coroutine and tears all of it down in OnEnd.
 */
using System.Collections.Generic;
using Shared;
using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// Starts a backward move event when the action begins and plays the single clip "dead_02", which,
/// unlike the other scripts here, has no bone prefix.
/// </summary>
public class DeadBack : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{"dead_02"};
		return AnimNames;
	}

	public void OnBegin()
	{ CreateMoveEvent(Actor, UnityEngine.Vector3.back, 5.0f, 0.2f); }
	public void OnUpdate()
	{}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}

/// <summary>
/// Takes its clip prefix from Actor.BoneBaseName, so "boss" gives "boss_dead_01".
/// </summary>
public class DeadRaidBoss : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_dead_01",Actor.BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}

public class DoSkill : ActorScript, IActionScript
{
	/// <summary>
	/// Assigned only in OnBegin, so GetAnimNames and OnUpdate depend on OnBegin having run first.
	/// </summary>
	Skill m_skill;
	/// <summary>
	/// Holds the coroutine that is currently registered. DoCoroutine replaces it with the skill
	/// script's coroutine, and OnEnd unregisters whichever one is still live.
	/// </summary>
	ToOnCoroutine.Command m_skillCoroutine;
	/// <summary>
	/// Trail effects started in OnBegin, kept here so OnEnd can restore them.
	/// </summary>
	List<Effect> m_trailFXs = new List<Effect>();

	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	/// <summary>
	/// Rebuilt on every call rather than cached, since each cast can bring a different skill. For
	/// example, animName "atk", animCnt 3 and BoneBaseName "knight" give "knight_atk_01" to
	/// "knight_atk_03", with the index padded to two digits.
	/// </summary>
	public string[] GetAnimNames()
	{
		int cnt = m_skill.Property.animCnt;
		// Returns null when the skill has no clip count or no clip name.
		if(0 == cnt || string.IsNullOrEmpty(m_skill.Property.animName)) return null;

		AnimNames = new string[cnt];
		for(int i=0; i<AnimNames.Length; ++i)
			AnimNames[i] = string.Format("{0}_{1}_{2:00}",BoneBaseName,m_skill.Property.animName,i+1);
		return AnimNames;
	}

	public void OnBegin()
	{
		LookAt(Actor, Actor.Target);

		m_skill = CastingSkill;
		m_skill.Script.Begin();

		// MoveNext runs the coroutine at once up to its first wait, so a skill with startTime 0
		// and no delays plays its first effects in this same call.
		m_skillCoroutine = ExecuteCoroutine(DoCoroutine());
		m_skillCoroutine.MoveNext();

		if(null == m_skill.Property.TrailFXInfos) return;
		// Each trail effect is attached to the node that NodeDic.Find looks up on the actor by the
		// trail's node name.
		foreach(SkillTable.TrailFXInfo trail in m_skill.Property.TrailFXInfos)
		{
			m_trailFXs.Add(SingleTon<FXPlayer>.Instance.Play(trail.fx, NodeDic.Find(Actor,trail.node)));
		}
	}
	public void OnUpdate()
	{
		m_skill.Script.Update();
		if(IsDoneAnim(Actor)) SetAction(Actor, "Finish");
	}
	public void OnEnd()
	{
		m_skill.Script.End();
		CastingSkill = null;
		// Skips the unregister when the coroutine has already expired, and in that case the
		// reference is left as it is.
		if(false == m_skillCoroutine.IsExpired)
		{
			SingleTon<ToOnCoroutine>.Instance.Unregister(m_skillCoroutine);
			m_skillCoroutine = null;
		}

		// Restores every trail effect and empties the list so the next cast starts clean.
		foreach(Effect fx in m_trailFXs) fx.Restore();
		m_trailFXs.Clear();
	}
	public void OnDoneAnimation(int index)
	{}

	/// <summary>
	/// Delays add up in sequence: startTime 3 and fx delays of 1 and 2 fire the effects 4 and 6
	/// time units after the start. The coroutine stops without starting the skill script if the
	/// actor is dead after any wait.
	/// </summary>
	IEnumerator<Suspender> DoCoroutine()
	{
		if(0 != m_skill.Property.startTime)
			yield return Suspender.Do(m_skill.Property.startTime);
		if(IsDead(Actor)) yield break;

		if(null != m_skill.Property.fxInfos)
		{
			for(int i=0; i<m_skill.Property.fxInfos.Length; ++i)
			{
				SkillTable.Property.FXInfo fx = m_skill.Property.fxInfos[i];
				if(0 != fx.delayTime)
					yield return Suspender.Do(fx.delayTime);
				if(IsDead(Actor)) yield break;

				PlayFX(Actor, fx.fxName);
				PlaySFX(fx.sfxName);
			}
		}

		// Swaps the tracked coroutine for the skill script's own coroutine and advances it once
		// immediately.
		m_skillCoroutine = ExecuteCoroutine(m_skill.Script.Coroutine());
		m_skillCoroutine.MoveNext();
	}
}

public class Idle : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_idle_01",BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}

public class LobbyAnim : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		// The clip depends on the actor's index, not its bone name: Index 0 gives "lobby_01".
		if(null == AnimNames) AnimNames = new string[]{string.Format("lobby_{0:00}",Actor.Index+1)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}
public class MoveByStick : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_walk_01",BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	/// <summary>
	/// Returns to Idle as soon as no move command remains.
	/// </summary>
	public void OnUpdate()
	{
		if(false == IsExistMoveCommand(Actor))
			SetAction(Actor, "Idle");
	}
	/// <summary>
	/// Stops the actor whenever the action ends, whichever action comes next.
	/// </summary>
	public void OnEnd()
	{ Stop(Actor); }
	public void OnDoneAnimation(int index)
	{}
}

public class MoveToPos : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_walk_01",BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{
		// Returns to Idle once the actor is no longer moving to a position.
		if(false == IsMoveToPos(Actor))
			SetAction(Actor, "Idle");
	}
	public void OnEnd()
	{ Stop(Actor); }
	public void OnDoneAnimation(int index)
	{}
}

public class Profile : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_active_01",BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{
		// Plays the clip once, then returns to Idle.
		if(IsDoneAnim(Actor))
			SetAction(Actor, "Idle");
	}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}

public class Up : ActorScript, IActionScript
{
	public UnityEngine.Component Agent { set { SetActor(value as RedCharacter); } }

	public string[] GetAnimNames()
	{
		if(null == AnimNames) AnimNames = new string[]{string.Format("{0}_knockdown_03",BoneBaseName)};
		return AnimNames;
	}

	public void OnBegin()
	{}
	public void OnUpdate()
	{
		// Plays the knockdown_03 clip once, then returns to Idle.
		if(IsDoneAnim(Actor))
			SetAction(Actor, "Idle");
	}
	public void OnEnd()
	{}
	public void OnDoneAnimation(int index)
	{}
}
