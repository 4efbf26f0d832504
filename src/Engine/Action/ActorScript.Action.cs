using System.Collections.Generic;
using Shared;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Input;
using UnityEngine;

/// <summary>The action, animation, movement, skill and effect helpers.</summary>
public partial class ActorScript
{
    public string[] AnimNames { get; set; }
    public int AtkAnimCount { get { return Actor.Data.Int("AtkAnimCount"); } }
    public string BoneBaseName { get { return Actor.BoneBaseName; } }
    public Skill CastingSkill { get { return Actor.CastingSkill; } set { Actor.CastingSkill = value; } }

    /// <summary>Runs the routine frame by frame from the next frame on (MoveNext runs a step at once).</summary>
    public ToOnCoroutine.Command ExecuteCoroutine(IEnumerator<Suspender> routine)
    {
        return SingleTon<ToOnCoroutine>.Instance.Register(routine);
    }

    public static bool SetAction(RedCharacter actor, string action)
    {
        return ActionState.Set(actor, action);
    }

    /// <summary>True when every clip of the current state has ended.</summary>
    public static bool IsDoneAnim(RedCharacter actor)
    {
        return actor.CurrentAction.IsDoneAnim;
    }

    /// <summary>Plays the current state's clips again from the first one.</summary>
    public static void ResetAnim(RedCharacter actor)
    {
        actor.CurrentAction.Play(actor.CurrentAction.Clips);
    }

    /// <summary>Plays one clip in place of the current state's clips.</summary>
    public static void PlayAnim(RedCharacter actor, string animName)
    {
        actor.CurrentAction.Play(new[] { animName });
    }

    public static bool IsPlayingAnim(RedCharacter actor)
    {
        return !actor.CurrentAction.IsDoneAnim;
    }

    /// <summary>Forces the length of the current state's clips.</summary>
    public static void SetAnimLength(RedCharacter actor, float length)
    {
        actor.CurrentAction.SetClipLength(length);
    }

    /// <summary>True while the character has somewhere to move to, or the stick is held for it.</summary>
    public static bool IsExistMoveCommand(RedCharacter actor)
    {
        return actor.MoveController.IsMoving || VirtualInput.IsStickHeld(actor);
    }

    /// <summary>True while a MoveTo has not arrived (nor been stopped).</summary>
    public static bool IsMoveToPos(RedCharacter actor)
    {
        return actor.MoveController.IsMoving;
    }

    /// <summary>True once the casting state has lasted the casting skill's cast time.</summary>
    public static bool IsFinishCasting(RedCharacter actor)
    {
        return null != actor.CastingSkill && actor.CurrentAction.Time >= actor.CastingSkill.Property.castTime;
    }

    public static void ShowCastingBar(RedCharacter actor, bool show)
    {
        actor.IsCastingBarShown = show;
    }

    /// <summary>Turns the character to face the target (no target: no turn).</summary>
    public static void LookAt(RedCharacter actor, RedCharacter target)
    {
        if (null != target)
            actor.transform.LookAt(target.transform.position);
    }

    public static void LookAtImmediate(RedCharacter actor, Transform target)
    {
        actor.transform.LookAt(target.position);
    }

    /// <summary>Walks toward a character, following it, until close to it; with no character there is nowhere to go.</summary>
    public static void MoveTo(RedCharacter actor, RedCharacter target)
    {
        if (!target)
            return;
        actor.MoveController.MoveTo(target, target.transform.position);
    }

    public static void MoveTo(RedCharacter actor, Vector3 position)
    {
        actor.MoveController.MoveTo(null, position);
    }

    public static void Stop(RedCharacter actor)
    {
        actor.MoveController.Stop();
    }

    public static void Pause(RedCharacter actor, float time)
    {
        actor.Pause(time);
    }

    /// <summary>Plays an effect at the character (a stand-in: see FXPlayer).</summary>
    public static Effect PlayFX(RedCharacter actor, string fxName)
    {
        return FXPlayer.Instance.Play(fxName, actor.transform);
    }

    /// <summary>Shows a message effect over the character (a stand-in: recorded as "character:a:b").</summary>
    public static void PlayMsgFX(RedCharacter actor, string a, string b)
    {
        FXPlayer.Instance.Messages.Add(string.Format("{0}:{1}:{2}", actor, a, b));
    }

    /// <summary>Plays a sound (a stand-in: the name is recorded; an empty name plays nothing).</summary>
    public static void PlaySFX(string sfxName)
    {
        if (!string.IsNullOrEmpty(sfxName))
            FXPlayer.Instance.Sounds.Add(sfxName);
    }
}
