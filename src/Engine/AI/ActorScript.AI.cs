using System;
using SharedEngine;
using UnityEngine;

/// <summary>The AI, targeting and party helpers. SKELETON: filled by the AI part.</summary>
public partial class ActorScript
{
    public Vector3 GetBattleAreaPos() { throw new NotImplementedException(); }

    public static void SetAI(RedCharacter actor, string ai) { throw new NotImplementedException(); }
    public static void ResumeAI(RedCharacter actor) { throw new NotImplementedException(); }
    public static bool IsExistTarget(RedCharacter actor) { throw new NotImplementedException(); }
    public static void ResetTarget(RedCharacter actor) { throw new NotImplementedException(); }
    public static void SearchEnemyInRange(RedCharacter actor, Target.SortType sort, float range, bool flag = false) { throw new NotImplementedException(); }
    public static void SearchEnemyOfFriends(RedCharacter actor, float range) { throw new NotImplementedException(); }
    public static void ChangeTargetToFirstAggro(RedCharacter actor) { throw new NotImplementedException(); }
    public static bool IsMasterMove(RedCharacter actor) { throw new NotImplementedException(); }
    public static float GetAtkSpd(RedCharacter actor) { throw new NotImplementedException(); }
    public static float GetMoveSpd(RedCharacter actor) { throw new NotImplementedException(); }
    public static void SetMoveSpd(RedCharacter actor, float speed) { throw new NotImplementedException(); }
    public static Skill GetAvailableActiveSkill(RedCharacter actor) { throw new NotImplementedException(); }
    public static Skill GetAvailablePassiveSkill(RedCharacter actor) { throw new NotImplementedException(); }
}
