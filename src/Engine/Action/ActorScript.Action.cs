using System;
using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>The action, animation, movement, skill and effect helpers. SKELETON: filled by the action part.</summary>
public partial class ActorScript
{
    public string[] AnimNames { get; set; }
    public int AtkAnimCount { get { throw new NotImplementedException(); } }
    public string BoneBaseName { get { return Actor.BoneBaseName; } }
    public Skill CastingSkill { get { return Actor.CastingSkill; } set { Actor.CastingSkill = value; } }

    public ToOnCoroutine.Command ExecuteCoroutine(IEnumerator<Suspender> routine) { throw new NotImplementedException(); }

    public static bool SetAction(RedCharacter actor, string action) { throw new NotImplementedException(); }
    public static bool IsDoneAnim(RedCharacter actor) { throw new NotImplementedException(); }
    public static void ResetAnim(RedCharacter actor) { throw new NotImplementedException(); }
    public static void PlayAnim(RedCharacter actor, string animName) { throw new NotImplementedException(); }
    public static bool IsPlayingAnim(RedCharacter actor) { throw new NotImplementedException(); }
    public static void SetAnimLength(RedCharacter actor, float length) { throw new NotImplementedException(); }
    public static bool IsExistMoveCommand(RedCharacter actor) { throw new NotImplementedException(); }
    public static bool IsMoveToPos(RedCharacter actor) { throw new NotImplementedException(); }
    public static bool IsFinishCasting(RedCharacter actor) { throw new NotImplementedException(); }
    public static void ShowCastingBar(RedCharacter actor, bool show) { throw new NotImplementedException(); }
    public static void LookAt(RedCharacter actor, RedCharacter target) { throw new NotImplementedException(); }
    public static void LookAtImmediate(RedCharacter actor, Transform target) { throw new NotImplementedException(); }
    public static void MoveTo(RedCharacter actor, RedCharacter target) { throw new NotImplementedException(); }
    public static void MoveTo(RedCharacter actor, Vector3 position) { throw new NotImplementedException(); }
    public static void Stop(RedCharacter actor) { throw new NotImplementedException(); }
    public static void Pause(RedCharacter actor, float time) { throw new NotImplementedException(); }
    public static Effect PlayFX(RedCharacter actor, string fxName) { throw new NotImplementedException(); }
    public static void PlayMsgFX(RedCharacter actor, string a, string b) { throw new NotImplementedException(); }
    public static void PlaySFX(string sfxName) { throw new NotImplementedException(); }
}
