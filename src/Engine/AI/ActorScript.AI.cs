using SharedEngine;
using UnityEngine;

/// <summary>The AI, targeting and party helpers.</summary>
public partial class ActorScript
{
    /// <summary>The name of the scene object that marks the battle area the party leader heads for.</summary>
    public const string BattleAreaName = "BattleArea";

    /// <summary>Where the battle area is (the scene object named BattleArea), or Vector3.zero when none is set.</summary>
    public Vector3 GetBattleAreaPos()
    {
        GameObject area = GameObject.Find(BattleAreaName);
        return area ? area.transform.position : Vector3.zero;
    }

    public static void SetAI(RedCharacter actor, string ai)
    {
        actor.AI.Set(ai);
    }

    public static void ResumeAI(RedCharacter actor)
    {
        actor.AI.Resume();
    }

    /// <summary>True when the actor has a target that is alive.</summary>
    public static bool IsExistTarget(RedCharacter actor)
    {
        return actor.Target && !actor.Target.IsDead();
    }

    public static void ResetTarget(RedCharacter actor)
    {
        actor.ResetTarget();
    }

    /// <summary>Targets the enemy FindEnemy picks in range (none: no target).</summary>
    public static void SearchEnemyInRange(RedCharacter actor, Target.SortType sort, float range, bool flag = false)
    {
        actor.Target = FindEnemy(actor, range, sort, flag);
    }

    /// <summary>Hands the actor's target to its living friends within range that have none.</summary>
    public static void SearchEnemyOfFriends(RedCharacter actor, float range)
    {
        foreach (RedCharacter friend in FindFriends(actor, range, Target.SortType.None, 0))
            if (friend != actor && !IsExistTarget(friend))
                friend.Target = actor.Target;
    }

    /// <summary>Targets the first aggro, if the actor has one; otherwise the target stays.</summary>
    public static void ChangeTargetToFirstAggro(RedCharacter actor)
    {
        RedCharacter first = actor.FirstAggro;
        if (first)
            actor.Target = first;
    }

    /// <summary>True when the actor follows a master (not itself) that is moving.</summary>
    public static bool IsMasterMove(RedCharacter actor)
    {
        return actor.Master && actor.Master != actor && IsExistMoveCommand(actor.Master);
    }

    /// <summary>Seconds between the actor's attacks.</summary>
    public static float GetAtkSpd(RedCharacter actor)
    {
        return actor.AtkInterval;
    }

    /// <summary>The speed the actor moves at now (its own, or one SetMoveSpd set).</summary>
    public static float GetMoveSpd(RedCharacter actor)
    {
        return actor.MoveController.Speed;
    }

    /// <summary>Moves the actor at the given speed until ApplyMoveSpd gives it its own again.</summary>
    public static void SetMoveSpd(RedCharacter actor, float speed)
    {
        actor.MoveController.Speed = speed;
    }

    public static Skill GetAvailableActiveSkill(RedCharacter actor)
    {
        return GetAvailableSkill(actor, false);
    }

    public static Skill GetAvailablePassiveSkill(RedCharacter actor)
    {
        return GetAvailableSkill(actor, true);
    }

    /// <summary>The first of the actor's skills of that kind whose cool-down and AI condition allow it, or null.</summary>
    private static Skill GetAvailableSkill(RedCharacter actor, bool passive)
    {
        foreach (Skill skill in actor.Skills)
            if (skill.IsPassive == passive && skill.IsAvailable(true))
                return skill;
        return null;
    }
}
