using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character's stats, current HP and rage.
/// A stat is named by a (StatusType, ValueType) pair in one of the many spellings the scripts use; both
/// are read into one stat (Stat) and a kind: a flat amount kept per layer (the StatusType: Base, Buff,
/// ABILITY, ABNORMAL, ADD2, STAT, ...) or a per-mille ratio (StatusType.Ratio, or a ratio ValueType such as
/// Percent, ATK_RATE). A stat's total is (base + every flat layer) * (1000 + ratios) / 1000. Adding a
/// value and adding it back negated restores the stat exactly. The TOTAL layer is the total itself: a
/// change made there holds until any other layer of that stat changes, which works the total out again.
/// Totals are worked out at once on every change, so forceApply holds for every add.
/// </summary>
public class Status
{
    /// <summary>The stats the engine reads; a stat the engine does not read keeps its own name.</summary>
    public static class Stat
    {
        public const string HP = "HP";
        public const string CurHP = "CurHP";
        public const string Atk = "Atk";
        public const string Def = "Def";
        public const string AtkSpd = "AtkSpd";
        public const string MoveSpd = "MoveSpd";
        public const string Critical = "Critical";
        public const string CriticalDamage = "CriticalDamage";
        public const string Dodge = "Dodge";
        public const string HitRate = "HitRate";
        public const string NormalHit = "NormalHit";
        public const string Penetration = "Penetration";
        public const string DamageRatio = "DamageRatio";
        public const string HealRate = "HealRate";
        public const string Resist = "Resist";
        /// <summary>Per mille cut of every hit taken.</summary>
        public const string HitReduct = "hitreduct";
        /// <summary>Per mille cut of the magic (MAGIC, MAGIC_ATK) or physical (PHYSICS, PHYSIC_ATK) hits taken.</summary>
        public const string ResMagic = "RES_MAGIC";
        public const string ResPhysics = "RES_PHYSICS";
        /// <summary>Milliseconds added to the attack interval.</summary>
        public const string AtkInterval = "AtkInterval";
    }

    public const int MaxRage = 1000;

    private readonly RedCharacter m_owner;
    private readonly Dictionary<string, int> m_base = new Dictionary<string, int>();
    private readonly Dictionary<string, int> m_flat = new Dictionary<string, int>();
    private readonly Dictionary<string, int> m_ratio = new Dictionary<string, int>();
    private readonly Dictionary<string, int> m_totalChange = new Dictionary<string, int>();
    private int m_hp;

    /// <summary>Base stats from the character's row: HP, Atk, Def, Critical and Dodge (per mille); speeds are 1000 per mille of the row's.</summary>
    public Status(RedCharacter owner, SharedEngine.Game.CharacterTable.Row row)
    {
        m_owner = owner;
        m_base[Stat.HP] = row.Int("HP");
        m_base[Stat.Atk] = row.Int("Atk");
        m_base[Stat.Def] = row.Int("Def");
        m_base[Stat.Critical] = row.Int("Critical");
        m_base[Stat.Dodge] = row.Int("Dodge");
        m_base[Stat.AtkSpd] = 1000;
        m_base[Stat.MoveSpd] = 1000;
        m_base[Stat.NormalHit] = 1000;
        m_hp = MaxHP;
    }

    /// <summary>Current HP, kept from 0 to the max; reaching 0 is the owner's death.</summary>
    public int HP
    {
        get { return m_hp; }
        set
        {
            m_hp = Mathf.Clamp(value, 0, MaxHP);
            if (0 == m_hp)
                m_owner.Die();
        }
    }

    public int MaxHP
    {
        get { return Total(Stat.HP); }
    }

    public float HPRatio
    {
        get { return MaxHP > 0 ? (float)m_hp / MaxHP : 0f; }
    }

    public int Rage { get; set; }

    public bool IsMaxRage
    {
        get { return Rage >= MaxRage; }
    }

    public void Add(StatusType statusType, ValueType valueType, int value, bool forceApply = false)
    {
        bool ratio;
        string stat = StatOf(statusType, valueType, out ratio);
        if (Stat.CurHP == stat)
        {
            HP += value;
            return;
        }
        if (StatusType.TOTAL == statusType)
        {
            AddTo(m_totalChange, stat, value);
            return;
        }
        AddTo(ratio ? m_ratio : m_flat, ratio ? stat : stat + "|" + (int)statusType, value);
        m_totalChange.Remove(stat);
        if (Stat.HP == stat && m_hp > MaxHP)
            m_hp = MaxHP;
    }

    public void Add(StatusType statusType, ValuePair valuePair)
    {
        Add(statusType, valuePair.valueType, valuePair.value.Data);
    }

    public void Minus(StatusType statusType, ValuePair valuePair)
    {
        Add(statusType, valuePair.valueType, -valuePair.value.Data);
    }

    /// <summary>
    /// The stat's total; for the Base layer its base and the Base adds; for a ratio pair the ratio sum;
    /// current HP for CUR_HP.
    /// </summary>
    public int GetValue(StatusType statusType, ValueType valueType)
    {
        bool ratio;
        string stat = StatOf(statusType, valueType, out ratio);
        if (Stat.CurHP == stat)
            return m_hp;
        if (ratio)
            return Get(m_ratio, stat);
        if (StatusType.BASE == statusType)
            return Get(m_base, stat) + Get(m_flat, stat + "|" + (int)StatusType.BASE);
        return Total(stat);
    }

    /// <summary>The total of a stat by its Stat name.</summary>
    public int Total(string stat)
    {
        int flat = Get(m_base, stat);
        string prefix = stat + "|";
        foreach (KeyValuePair<string, int> pair in m_flat)
            if (pair.Key.StartsWith(prefix))
                flat += pair.Value;
        return Mathf.RoundToInt(flat * (1000 + Get(m_ratio, stat)) / 1000f) + Get(m_totalChange, stat);
    }

    private static int Get(Dictionary<string, int> values, string key)
    {
        int value;
        return values.TryGetValue(key, out value) ? value : 0;
    }

    private static void AddTo(Dictionary<string, int> values, string key, int value)
    {
        values[key] = Get(values, key) + value;
    }

    /// <summary>The stat a pair names, and whether it is a ratio: a StatusType that names the stat read (Status, Max, hp, resist) wins, then the ValueType's stat, then the StatusType's.</summary>
    internal static string StatOf(StatusType statusType, ValueType valueType, out bool ratio)
    {
        ratio = StatusType.Ratio == statusType;
        switch (statusType)
        {
            case StatusType.Status:
            case StatusType.Max:
            case StatusType.hp:
                return Stat.HP;
            case StatusType.resist:
                return Stat.Resist;
        }
        string stat;
        switch (valueType)
        {
            case ValueType.HP: case ValueType.MAX_HP: stat = Stat.HP; break;
            case ValueType.CUR_HP: case ValueType.current_hp: stat = Stat.CurHP; break;
            case ValueType.ATK: case ValueType.AtkPower: case ValueType.AttackPower: case ValueType.A:
            case ValueType.Dmg: case ValueType.PasAtkPower: stat = Stat.Atk; break;
            case ValueType.ATK_RATE: stat = Stat.Atk; ratio = true; break;
            case ValueType.DEF: case ValueType.DefPower: case ValueType.PDEF: case ValueType.hitrate: stat = Stat.Def; break;
            case ValueType.DEF_RATE: stat = Stat.Def; ratio = true; break;
            case ValueType.ATK_SPD: case ValueType.Speed: case ValueType.J: stat = Stat.AtkSpd; break;
            case ValueType.ASPD_RATE: stat = Stat.AtkSpd; ratio = true; break;
            case ValueType.MOVE_SPD: case ValueType.move: case ValueType.movespeed: case ValueType.Run: stat = Stat.MoveSpd; break;
            case ValueType.Critical: case ValueType.Cri: case ValueType.crit: case ValueType.CriticalRate:
            case ValueType.CriticalRatio: stat = Stat.Critical; break;
            case ValueType.CriticalDamageRatio: stat = Stat.CriticalDamage; break;
            case ValueType.DODGE: case ValueType.EvasionRatio: case ValueType.H: stat = Stat.Dodge; break;
            case ValueType.Hit: stat = Stat.HitRate; break;
            case ValueType.N_HIT_RATE: stat = Stat.NormalHit; break;
            case ValueType.Penetration: stat = Stat.Penetration; break;
            case ValueType.DamageRatio: stat = Stat.DamageRatio; break;
            case ValueType.RCV_RATE: stat = Stat.HealRate; break;
            case ValueType.Percent: case ValueType.Permille: case ValueType.RATIO: case ValueType.Rate:
                ratio = true; stat = null; break;
            case ValueType.VALUE: case ValueType.max: case ValueType.basic: case ValueType.Absolute:
            case ValueType.NONE: case ValueType.FULL_RATIO: case ValueType.cast: case ValueType.cct:
                stat = null; break;
            default: stat = valueType.ToString(); break;
        }
        if (null != stat)
            return stat;
        switch (statusType)
        {
            case StatusType.AtkSpd: return Stat.AtkSpd;
            case StatusType.atk: return Stat.Atk;
            case StatusType.CUR: return Stat.CurHP;
            default: return statusType + "." + valueType;
        }
    }
}

/// <summary>A stat and an amount, as a buff row gives them.</summary>
public class ValuePair
{
    public ValueType valueType;
    public CryptoInt value = new CryptoInt(0);
}
