using System;

namespace SharedEngine
{
    /// <summary>The orderings of a target search.</summary>
    public class Target
    {
        /// <summary>
        /// One key a search orders by (smallest first; DESC turns it round), and the flags beside
        /// it. A search with no key orders by distance; None keeps the characters as they are.
        /// </summary>
        [Flags]
        public enum SortType
        {
            None = 0,
            /// <summary>Nearest first.</summary>
            Distance = 1 << 0,
            /// <summary>Lowest HP first.</summary>
            HpLowest = 1 << 1,
            /// <summary>Lowest share of max HP first.</summary>
            HP_RATIO = 1 << 2,
            /// <summary>Any order.</summary>
            Random = 1 << 3,
            /// <summary>Any order, the near ones more likely first (distance times a random share).</summary>
            NearestRandom = 1 << 4,
            /// <summary>Smallest first (the order a key already has).</summary>
            ASC = 1 << 5,
            /// <summary>Largest first.</summary>
            DESC = 1 << 6,
            /// <summary>Highest attack power first.</summary>
            BestAtk = 1 << 7,
            /// <summary>Characters busy attacking count too; no search leaves them out, so this changes nothing.</summary>
            AllowAttacking = 1 << 8,
            /// <summary>Only characters that fight at range (indirect attackers).</summary>
            INDIRECT = 1 << 9,
            /// <summary>Lowest rage share first (per mille of full rage).</summary>
            PERCENT_MILLI_MANA_RATIO = 1 << 10,
            DISTANCE = Distance,
            NEAR = Distance,
            NEAREST = Distance,
            Nearest = Distance,
            ShortDistance = Distance,
            Closely = Distance,
            /// <summary>Straight-line distance, as every distance here is.</summary>
            Line = Distance,
            HPMin = HpLowest,
            MIN_HP = HpLowest,
            HPAscending = HpLowest,
            HP_PERCENT = HP_RATIO,
            RANDOM = Random,
        }
    }

    public enum Relation
    {
        /// <summary>The same side.</summary>
        EQUAL,
        ENEMY,
        KIN = EQUAL,
    }

    /// <summary>How two sides (tags "Player" and "Enemy") stand to each other: a side is its own kin, any other side an enemy.</summary>
    public class RelationMatrix
    {
        private static readonly RelationMatrix s_instance = new RelationMatrix();

        public static RelationMatrix Instance
        {
            get { return s_instance; }
        }

        public Relation GetRelation(string a, string b)
        {
            return a == b ? Relation.EQUAL : Relation.ENEMY;
        }
    }

    /// <summary>Chance rolls.</summary>
    public static class Probability
    {
        /// <summary>True with a chance of value per mille.</summary>
        public static bool IsSuccess(int value)
        {
            return UnityEngine.Random.Range(0, 1000) < value;
        }
    }
}

/// <summary>Settings of the game's data: what a recovery ball gives (HP per mille of max HP, and rage).</summary>
public static class SettingTable
{
    public static CryptoInt s_recoveryBallHP = new CryptoInt(200);
    public static CryptoInt s_recoveryBallRage = new CryptoInt(100);
}
