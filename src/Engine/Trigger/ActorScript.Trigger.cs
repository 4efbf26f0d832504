using System;
using System.Collections.Generic;
using System.Linq;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// The trigger, movement-event and target-search helpers.
/// A search takes the living characters of a side (enemies: another tag; friends: the same tag, the
/// searcher among them) within range of a centre (the searcher, or the position given), leaves out
/// the exclude list, orders them by the SortType and keeps the first count (all when count is 0 or
/// less). With setTarget set, the first enemy found becomes the searcher's Target.
/// Distances are on the ground plane.
/// </summary>
public partial class ActorScript
{
    /// <summary>
    /// Makes the trigger of that table name, sent by sender at target (maybe null), with its own copy
    /// of param. Vector3.up leaves the place to the row (on the sender or the target); any other
    /// position is where the trigger is put (where a projectile starts). Null for an unknown name.
    /// </summary>
    public static Trigger CreateTrigger(string name, RedParam param, RedCharacter sender, RedCharacter target, Vector3 position)
    {
        TriggerTable.Row row = TriggerTable.Get(name);
        return null == row ? null : Trigger.Create(row, param, sender, target, position);
    }

    /// <summary>
    /// Pushes actor by distance over lifeTime after delay; direction is in the frame whose forward
    /// points from the trigger to the actor (the trigger's facing when they stand on one spot). A pushed
    /// character is knocked back (KNOCKBACK, unless it resists).
    /// </summary>
    public static void CreateMoveEvent(RedCharacter actor, Trigger trigger, Vector3 direction, float distance, float lifeTime, float delay = 0f)
    {
        Push(actor.gameObject, trigger, direction, distance, lifeTime, delay);
    }

    public static void CreateMoveEvent(GameObject actor, Trigger trigger, Vector3 direction, float distance, float lifeTime)
    {
        Push(actor, trigger, direction, distance, lifeTime, 0f);
    }

    /// <summary>Moves actor by distance over lifeTime after delay; direction is in the actor's own frame (forward is its facing).</summary>
    public static void CreateMoveEvent(RedCharacter actor, Vector3 direction, float distance, float lifeTime, float delay = 0f)
    {
        Vector3 offset = InFrame(actor.transform.forward, direction) * distance;
        MoveEvents.Add(actor.transform, () => offset, lifeTime, delay);
    }

    /// <summary>
    /// After time, moves actor over lifeTime to a point offset away from target: on actor's side of it
    /// with stopShort, past it without (offset 0: onto it). The move follows the target, so it ends by
    /// where the target stands then; the side is the one seen when the move starts.
    /// </summary>
    public static void CreateMoveEventToTarget(RedCharacter actor, RedCharacter target, float time, float offset = 0f, float lifeTime = 0f, bool stopShort = false)
    {
        Vector3? dir = null;
        MoveEvents.Add(actor.transform, () =>
        {
            if (!target)
                return Vector3.zero;
            Vector3 to = Flat(target.transform.position - actor.transform.position);
            if (null == dir)
                dir = to.sqrMagnitude > 0f ? to.normalized : Flat(actor.transform.forward).normalized;
            return to + dir.Value * (stopShort ? -offset : offset);
        }, lifeTime, time, true);
    }

    public static void Warp(RedCharacter actor, Vector3 position)
    {
        actor.transform.position = position;
    }

    /// <summary>Sends a projectile trigger on, from where it is, to another receiver.</summary>
    public static void SetTTReceiver(Trigger trigger, RedCharacter receiver)
    {
        ((TriggerTarget)trigger).SendTo(receiver);
    }

    public static RedCharacter[] FindEnemies(RedCharacter actor, float range, Target.SortType sort, bool setTarget, int count = 0)
    {
        return FindEnemies(actor, range, sort, setTarget, actor.transform.position, count, null);
    }

    public static RedCharacter[] FindEnemies(RedCharacter actor, float range, Target.SortType sort, bool setTarget, Vector3 position, int count, RedCharacter[] exclude)
    {
        RedCharacter[] found = Search(actor, true, position, range, sort, count, exclude);
        if (setTarget && found.Length > 0)
            actor.Target = found[0];
        return found;
    }

    public static RedCharacter FindEnemy(RedCharacter actor, float range, Target.SortType sort = Target.SortType.Distance, bool setTarget = false, int count = 0, params RedCharacter[] exclude)
    {
        return FindEnemies(actor, range, sort, setTarget, actor.transform.position, count, exclude).FirstOrDefault();
    }

    public static RedCharacter FindFriend(RedCharacter actor, float range, Target.SortType sort, Vector3 position, int count = 0, params RedCharacter[] exclude)
    {
        return Search(actor, false, position, range, sort, count, exclude).FirstOrDefault();
    }

    public static RedCharacter[] FindFriends(RedCharacter actor, float range, Target.SortType sort, int count)
    {
        return Search(actor, false, actor.transform.position, range, sort, count, null);
    }

    public static bool IsEnemyInRange(RedCharacter actor, float range)
    {
        return Search(actor, true, actor.transform.position, range, Target.SortType.None, 1, null).Length > 0;
    }

    /// <summary>True when the actor's target lives and stands within range.</summary>
    public static bool IsTargetInRange(RedCharacter actor, float range)
    {
        return !IsDead(actor.Target) && GetDistance(actor, actor.Target) <= range;
    }

    /// <summary>The ground distance between two characters; no second character is out of every range.</summary>
    public static float GetDistance(RedCharacter a, RedCharacter b)
    {
        if (!b)
            return float.PositiveInfinity;
        return Flat(a.transform.position - b.transform.position).magnitude;
    }

    private static RedCharacter[] Search(RedCharacter actor, bool enemies, Vector3 centre, float range, Target.SortType sort, int count, RedCharacter[] exclude)
    {
        IEnumerable<RedCharacter> found = RedCharacter.All.Where(c => !IsDead(c)
            && (RelationMatrix.Instance.GetRelation(actor.tag, c.tag) != Relation.EQUAL) == enemies
            && (null == exclude || Array.IndexOf(exclude, c) < 0)
            && (!Has(sort, Target.SortType.INDIRECT) || CharacterTable.BattleStyle.Range == c.BattleStyle)
            && Flat(c.transform.position - centre).magnitude <= range);
        if (Target.SortType.None != sort)
        {
            Func<RedCharacter, float> key = c => SortKey(c, centre, sort);
            found = Has(sort, Target.SortType.DESC) ? found.OrderByDescending(key) : found.OrderBy(key);
        }
        return (count > 0 ? found.Take(count) : found).ToArray();
    }

    /// <summary>What a search orders by, smallest first.</summary>
    private static float SortKey(RedCharacter c, Vector3 centre, Target.SortType sort)
    {
        if (Has(sort, Target.SortType.HpLowest))
            return c.Status.HP;
        if (Has(sort, Target.SortType.HP_RATIO))
            return c.Status.HPRatio;
        if (Has(sort, Target.SortType.BestAtk))
            return -c.Status.Total(Status.Stat.Atk);
        if (Has(sort, Target.SortType.PERCENT_MILLI_MANA_RATIO))
            return c.Status.Rage * 1000 / Status.MaxRage;
        if (Has(sort, Target.SortType.Random))
            return UnityEngine.Random.value;
        float distance = Flat(c.transform.position - centre).magnitude;
        return Has(sort, Target.SortType.NearestRandom) ? distance * UnityEngine.Random.value : distance;
    }

    private static bool Has(Target.SortType sort, Target.SortType flag)
    {
        return 0 != (sort & flag);
    }

    private static Vector3 Flat(Vector3 v)
    {
        return new Vector3(v.x, 0f, v.z);
    }

    /// <summary>A direction given in the frame whose forward is forward (right is to its right, up is up), in world space.</summary>
    private static Vector3 InFrame(Vector3 forward, Vector3 direction)
    {
        Vector3 f = Flat(forward).normalized;
        Vector3 right = new Vector3(f.z, 0f, -f.x);
        return (right * direction.x + Vector3.up * direction.y + f * direction.z).normalized;
    }

    private static void Push(GameObject actor, Trigger trigger, Vector3 direction, float distance, float lifeTime, float delay)
    {
        Vector3 away = Flat(actor.transform.position - trigger.transform.position);
        Vector3 offset = InFrame(away.sqrMagnitude > 0f ? away : trigger.transform.forward, direction) * distance;
        MoveEvents.Add(actor.transform, () => offset, lifeTime, delay);
        SendAbnormal(null, actor.GetComponent<RedCharacter>(), Abnormal.KNOCKBACK, null);
    }
}
