using System;
using SharedEngine.Game;
using UnityEngine;

namespace SharedEngine
{
    /// <summary>A trigger on the field with its table row. SKELETON: filled by the trigger part.</summary>
    public class Trigger : MonoBehaviour
    {
        public string Abnormal { get; protected set; }
        public string EBuff { get; protected set; }
        public string FBuff { get; protected set; }
        public int MaxVisitorCount { get; protected set; }
        public Vector3 MoveDirection { get; protected set; }
        public float MoveDistance { get; protected set; }
        public float MoveLifeTime { get; protected set; }

        public void Restore() { throw new NotImplementedException(); }
    }

    /// <summary>The orderings of a target search. SKELETON: filled by the trigger part.</summary>
    public class Target
    {
        [Flags]
        public enum SortType
        {
            None = 0,
            Distance = 1 << 0,
            HpLowest = 1 << 1,
            HP_RATIO = 1 << 2,
            Random = 1 << 3,
            NearestRandom = 1 << 4,
            ASC = 1 << 5,
            DESC = 1 << 6,
            BestAtk = 1 << 7,
            AllowAttacking = 1 << 8,
            INDIRECT = 1 << 9,
            Line = 1 << 10,
            PERCENT_MILLI_MANA_RATIO = 1 << 11,
            DISTANCE = Distance,
            NEAR = Distance,
            NEAREST = Distance,
            Nearest = Distance,
            ShortDistance = Distance,
            Closely = Distance,
            HPMin = HpLowest,
            MIN_HP = HpLowest,
            HPAscending = HpLowest,
            HP_PERCENT = HP_RATIO,
            RANDOM = Random,
        }
    }

    public enum Relation
    {
        EQUAL,
        KIN,
    }

    /// <summary>How two sides stand to each other. SKELETON: filled by the trigger part.</summary>
    public class RelationMatrix
    {
        public static RelationMatrix Instance { get { throw new NotImplementedException(); } }

        public Relation GetRelation(string a, string b) { throw new NotImplementedException(); }
    }

    /// <summary>Chance rolls. SKELETON: filled by the trigger part.</summary>
    public static class Probability
    {
        public static bool IsSuccess(int value) { throw new NotImplementedException(); }
    }
}

namespace SharedEngine.Game
{
    public interface ITriggerCollisionScript
    {
    }

    public interface ITriggerTargetScript
    {
    }

    /// <summary>An area trigger. SKELETON: filled by the trigger part.</summary>
    public class TriggerCollision : Trigger
    {
        public static Func<string, ITriggerCollisionScript> CreateScript;
    }

    /// <summary>A projectile trigger. SKELETON: filled by the trigger part.</summary>
    public class TriggerTarget : Trigger
    {
        public static Func<string, ITriggerTargetScript> CreateScript;
    }
}

/// <summary>Settings of the game's data. SKELETON: filled by the trigger part.</summary>
public static class SettingTable
{
    public static CryptoInt s_recoveryBallHP = new CryptoInt(0);
    public static CryptoInt s_recoveryBallRage = new CryptoInt(0);
}
