/*
 * Models abnormal states as a 128-bit set held in two ulongs. Each named member owns one bit. Sets
 * built with the |, & and ~ operators are unnamed and compare by their bits, not by reference.
 * Aliases are extra fields that point at an existing member, so they add no bit. Named members
 * register in s_states during static initialisation, and States and ToString walk that list in
 * declaration order. Parse reads every public static field by reflection, so a newly added alias
 * field can be parsed at once. From, BuffName, Reaction and OfReaction map states to and from the
 * two private tables.
 */
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// An abnormal state, or a set of them: one bit each, more than a 64-bit enum holds, so a small class
/// with static members and set operators. Spellings of one state are aliases of one member.
/// </summary>
public class Abnormal
{
    // Declared before the members, which add themselves to it as they are made.
    private static readonly List<Abnormal> s_states = new List<Abnormal>();
    // Every spelling (aliases too), filled on first use.
    private static Dictionary<string, Abnormal> s_byName;

    /// <summary>
    /// Bits 0 to 63 go into m_low and 64 and up into m_high. Two members given the same bit would
    /// compare equal and act as one state.
    /// </summary>
    public static readonly Abnormal AIRBORNE = new Abnormal(0, "AIRBORNE");
    public static readonly Abnormal ATKUP = new Abnormal(1, "ATKUP");
    public static readonly Abnormal BACKSTAB = new Abnormal(2, "BACKSTAB");
    public static readonly Abnormal BLOOD = new Abnormal(4, "BLOOD");
    public static readonly Abnormal BURN = new Abnormal(5, "BURN");
    public static readonly Abnormal Burning = new Abnormal(6, "Burning");
    public static readonly Abnormal COLD = new Abnormal(7, "COLD");
    public static readonly Abnormal Cant_Atk = new Abnormal(8, "Cant_Atk");
    public static readonly Abnormal Chaos = new Abnormal(9, "Chaos");
    public static readonly Abnormal Charm = new Abnormal(10, "Charm");
    public static readonly Abnormal Confusion = new Abnormal(11, "Confusion");
    public static readonly Abnormal DARK = new Abnormal(12, "DARK");
    public static readonly Abnormal Damned = new Abnormal(13, "Damned");
    public static readonly Abnormal FEAR = new Abnormal(14, "FEAR");
    public static readonly Abnormal FROZEN = new Abnormal(16, "FROZEN");
    public static readonly Abnormal GunJa = new Abnormal(17, "GunJa");
    public static readonly Abnormal Healing = new Abnormal(18, "Healing");
    public static readonly Abnormal KNOCKBACK = new Abnormal(19, "KNOCKBACK");
    public static readonly Abnormal Laid = new Abnormal(20, "Laid");
    /// <summary>
    /// A negative bit sets nothing, so NONE is the empty set and is never added to s_states. As a
    /// result, NONE | STUN equals STUN.
    /// </summary>
    public static readonly Abnormal NONE = new Abnormal(-1, "NONE");
    public static readonly Abnormal PETRIFACTION = new Abnormal(22, "PETRIFACTION");
    public static readonly Abnormal Pain = new Abnormal(23, "Pain");
    public static readonly Abnormal Paralysis = new Abnormal(24, "Paralysis");
    public static readonly Abnormal QUALITY_DOWN_WITHOUT_SMOKE = new Abnormal(26, "QUALITY_DOWN_WITHOUT_SMOKE");
    public static readonly Abnormal RESTRAIN = new Abnormal(27, "RESTRAIN");
    public static readonly Abnormal Rebound = new Abnormal(28, "Rebound");
    public static readonly Abnormal Regidity = new Abnormal(29, "Regidity");
    public static readonly Abnormal SERIOUSLY = new Abnormal(39, "SERIOUSLY");
    public static readonly Abnormal SHOCK = new Abnormal(40, "SHOCK");
    public static readonly Abnormal SHUFFLE = new Abnormal(41, "SHUFFLE");
    public static readonly Abnormal SILENCE = new Abnormal(42, "SILENCE");
    public static readonly Abnormal SILENT_90_PERCENT = new Abnormal(43, "SILENT_90_PERCENT");
    public static readonly Abnormal SLOW = new Abnormal(44, "SLOW");
    public static readonly Abnormal STONE = new Abnormal(45, "STONE");
    public static readonly Abnormal STUN = new Abnormal(46, "STUN");
    public static readonly Abnormal Sleep = new Abnormal(47, "Sleep");
    public static readonly Abnormal TEMPTATION = new Abnormal(48, "TEMPTATION");
    public static readonly Abnormal TOXIC = new Abnormal(49, "TOXIC");
    public static readonly Abnormal Turn = new Abnormal(50, "Turn");
    public static readonly Abnormal Weak = new Abnormal(52, "Weak");
    public static readonly Abnormal blind = new Abnormal(54, "blind");
    public static readonly Abnormal cc = new Abnormal(55, "cc");
    public static readonly Abnormal curse = new Abnormal(56, "curse");
    public static readonly Abnormal fire = new Abnormal(57, "fire");
    public static readonly Abnormal knockDown = new Abnormal(58, "knockDown");
    public static readonly Abnormal oozing = new Abnormal(59, "oozing");
    public static readonly Abnormal petrif = new Abnormal(60, "petrif");
    public static readonly Abnormal taunt = new Abnormal(61, "taunt");
    public static readonly Abnormal wound = new Abnormal(62, "wound");
    public static readonly Abnormal 방깍 = new Abnormal(66, "방깍");
    public static readonly Abnormal 방어력감소 = new Abnormal(67, "방어력감소");
    public static readonly Abnormal 보보감전 = new Abnormal(68, "보보감전");
    public static readonly Abnormal 보보독 = new Abnormal(69, "보보독");
    public static readonly Abnormal 보보실명 = new Abnormal(70, "보보실명");
    public static readonly Abnormal 보보은폐 = new Abnormal(71, "보보은폐");
    public static readonly Abnormal 보보중 = new Abnormal(72, "보보중");
    public static readonly Abnormal 보보중독 = new Abnormal(73, "보보중독");
    public static readonly Abnormal 보보질병 = new Abnormal(74, "보보질병");
    public static readonly Abnormal 보보혼란 = new Abnormal(75, "보보혼란");
    public static readonly Abnormal 보보화상 = new Abnormal(76, "보보화상");
    public static readonly Abnormal 실명 = new Abnormal(77, "실명");
    public static readonly Abnormal 파쇄 = new Abnormal(80, "파쇄");
    /// <summary>
    /// Bits from 64 up land in m_high; for PULL at 83 that is 1UL &lt;&lt; 19.
    /// </summary>
    public static readonly Abnormal PULL = new Abnormal(83, "PULL");
    public static readonly Abnormal SPRINGBACK = new Abnormal(84, "SPRINGBACK");
    /// <summary>
    /// An alias is the same instance as its target, so Parse("bleed") yields BLOOD and prints
    /// "BLOOD". Static fields initialise in textual order, so each alias must come after its target
    /// or it would be null.
    /// </summary>
    public static readonly Abnormal BLEEDING = BLOOD;
    public static readonly Abnormal NORMAL = NONE;
    public static readonly Abnormal Poison = TOXIC;
    public static readonly Abnormal FREEZE = FROZEN;
    public static readonly Abnormal bleed = BLOOD;
    public static readonly Abnormal ResistAirborne = AIRBORNE;
    public static readonly Abnormal ResistFear = FEAR;
    public static readonly Abnormal ResistForzen = FROZEN;
    public static readonly Abnormal ResistHold = RESTRAIN;
    public static readonly Abnormal ResistKnockBack = KNOCKBACK;
    public static readonly Abnormal ResistPoison = TOXIC;
    public static readonly Abnormal ResistSilence = SILENCE;
    public static readonly Abnormal ResistSlow = SLOW;
    public static readonly Abnormal ResistStun = STUN;
    public static readonly Abnormal Bleeding = BLOOD;
    public static readonly Abnormal Burn = BURN;
    public static readonly Abnormal Fear = FEAR;
    public static readonly Abnormal Freeze = FROZEN;
    public static readonly Abnormal None = NONE;
    public static readonly Abnormal Slow = SLOW;
    public static readonly Abnormal Stun = STUN;
    public static readonly Abnormal airborne = AIRBORNE;
    public static readonly Abnormal charm = Charm;
    public static readonly Abnormal cold = COLD;
    public static readonly Abnormal confusion = Confusion;
    public static readonly Abnormal fear = FEAR;
    public static readonly Abnormal freeze = FROZEN;
    public static readonly Abnormal frozen = FROZEN;
    public static readonly Abnormal knockBack = KNOCKBACK;
    public static readonly Abnormal knockback = KNOCKBACK;
    public static readonly Abnormal none = NONE;
    public static readonly Abnormal poison = TOXIC;
    public static readonly Abnormal silence = SILENCE;
    public static readonly Abnormal sleep = Sleep;
    public static readonly Abnormal slow = SLOW;
    public static readonly Abnormal stone = STONE;
    public static readonly Abnormal stun = STUN;
    public static readonly Abnormal Venom = TOXIC;
    public static readonly Abnormal 독 = TOXIC;
    public static readonly Abnormal 혼돈 = Chaos;
    public static readonly Abnormal 화상 = BURN;
    public static readonly Abnormal 기절 = STUN;
    public static readonly Abnormal 침묵 = SILENCE;
    public static readonly Abnormal 둔화 = SLOW;
    /// <summary>
    /// s_scripts and s_reactions, declared next, reference these members, so they must stay after
    /// all of them or their entries would be null.
    /// </summary>
    public static readonly Abnormal 출혈 = BLOOD;

    /// <summary>The states whose own buff script plays them, with the param that holds their time.</summary>
    private static readonly (Abnormal state, Param time, string buff)[] s_scripts =
    {
        (BLOOD, Param.bloodTime, "Blood"), (BURN, Param.burnTime, "Burn"), (COLD, Param.coldTime, "Cold"),
        (DARK, Param.darkTime, "Dark"), (FEAR, Param.fearTime, "Fear"), (FROZEN, Param.frozenTime, "Frozen"),
        (RESTRAIN, Param.restrainTime, "Restrain"), (SERIOUSLY, Param.seriouslyTime, "Seriously"),
        (SHOCK, Param.shockTime, "Shock"), (SILENCE, Param.silenceTime, "Silence"), (SLOW, Param.slowTime, "Slow"),
        (STONE, Param.stoneTime, "Stone"), (STUN, Param.stunTime, "Stun"), (TEMPTATION, Param.temptationTime, "Temptation"),
        (TOXIC, Param.toxicTime, "Poison"),
    };

    /// <summary>The crowd-control states whose reaction is an action state, cleared when that state ends.</summary>
    private static readonly (Abnormal state, string action)[] s_reactions =
    {
        (knockDown, "CCDown"), (AIRBORNE, "CCAirborn"), (KNOCKBACK, "CCBack"), (PULL, "CCPull"), (SPRINGBACK, "CCSpringback"),
    };

    /// <summary>
    /// Holds bits 0 to 63 of the set; m_high holds bits 64 to 127.
    /// </summary>
    private readonly ulong m_low;
    private readonly ulong m_high;
    /// <summary>
    /// Only named members set this. Operator results leave it null, and ToString then spells out
    /// their states.
    /// </summary>
    private readonly string m_name;

    private Abnormal(int bit, string name)
    {
        // A negative bit, as NONE uses, falls through both branches and leaves the set empty.
        if (bit >= 0 && bit < 64) m_low = 1UL << bit;
        else if (bit >= 64) m_high = 1UL << (bit - 64);
        m_name = name;
        // Only real states join s_states. Aliases are never constructed, so States never yields
        // NONE and yields each bit at most once.
        if (bit >= 0) s_states.Add(this);
    }

    /// <summary>
    /// The operators build their results here; these sets are unnamed and kept out of s_states, so
    /// combining members never grows the state list.
    /// </summary>
    private Abnormal(ulong low, ulong high)
    {
        m_low = low;
        m_high = high;
    }

    public bool IsNone
    {
        get { return 0 == m_low && 0 == m_high; }
    }

    /// <summary>The member of that spelling, or null.</summary>
    public static Abnormal Parse(string name)
    {
        if (null == s_byName)
        {
            s_byName = new Dictionary<string, Abnormal>();
            // Only public static fields are read, and all of them are Abnormal, so the private
            // tables stay out. Lookups are case-sensitive, so "stun" and "STUN" match only because
            // each has its own field.
            foreach (FieldInfo field in typeof(Abnormal).GetFields(BindingFlags.Public | BindingFlags.Static))
                s_byName[field.Name] = (Abnormal)field.GetValue(null);
        }
        Abnormal found;
        // A null or empty name, or a name with no field, gives null. Surrounding spaces are
        // trimmed, so " STUN" finds STUN.
        return !string.IsNullOrEmpty(name) && s_byName.TryGetValue(name.Trim(), out found) ? found : null;
    }

    /// <summary>
    /// The states a script is given: the names listed (';', ',' or '|' between them) or, when there are
    /// none, every state whose time the param holds (stunTime for STUN, toxicTime for TOXIC, ...).
    /// </summary>
    public static Abnormal From(RedParam param, string names)
    {
        // If nothing is found, the call returns the NONE member itself.
        Abnormal result = NONE;
        if (!string.IsNullOrEmpty(names))
        {
            // Parse gives null for an unknown or empty piece, and | treats null as no bits. So
            // "STUN;;bleed;x" gives STUN|BLOOD and ignores the rest.
            foreach (string name in names.Split(';', ',', '|'))
                result |= Parse(name);
            // A non-empty list returns here even when none of its names parse, giving an empty set
            // without consulting the param times.
            return result;
        }
        // With no names and no param, the result is NONE. Otherwise each s_scripts entry whose
        // time is above zero adds its state, so stunTime 2 and toxicTime 3 give STUN|TOXIC.
        if (null != param)
            foreach (var entry in s_scripts)
                if (0 < param[entry.time])
                    result |= entry.state;
        return result;
    }

    /// <summary>The name of the buff that plays this single state, or null when no script plays it.</summary>
    public string BuffName
    {
        get
        {
            // == compares bits, so a built set such as NONE | BURN still finds "Burn". A set of
            // two states matches no entry and gets null.
            foreach (var entry in s_scripts)
                if (entry.state == this)
                    return entry.buff;
            return null;
        }
    }

    /// <summary>The action state that plays this single state's reaction, or null.</summary>
    public string Reaction
    {
        get
        {
            foreach (var entry in s_reactions)
                if (entry.state == this)
                    return entry.action;
            return null;
        }
    }

    /// <summary>The state whose reaction that action state plays, or null.</summary>
    public static Abnormal OfReaction(string action)
    {
        // Matches the exact, case-sensitive action string; "CCBack" gives the KNOCKBACK member
        // itself.
        foreach (var entry in s_reactions)
            if (entry.action == action)
                return entry.state;
        return null;
    }

    /// <summary>True when any state of other is in this set.</summary>
    public bool Overlaps(Abnormal other)
    {
        // A null other gives false, and NONE overlaps nothing, not even itself.
        return null != other && (0 != (m_low & other.m_low) || 0 != (m_high & other.m_high));
    }

    /// <summary>The single states this set holds.</summary>
    public IEnumerable<Abnormal> States
    {
        get
        {
            // Walks s_states in declaration order, so BLOOD|STUN yields BLOOD before STUN in
            // whatever order the two were combined.
            foreach (Abnormal state in s_states)
                if (Overlaps(state))
                    yield return state;
        }
    }

    public static Abnormal operator |(Abnormal a, Abnormal b)
    {
        // Either side may be null and counts as empty. The result is always a new unnamed set,
        // even when its bits equal a member's.
        return new Abnormal((a?.m_low ?? 0) | (b?.m_low ?? 0), (a?.m_high ?? 0) | (b?.m_high ?? 0));
    }

    public static Abnormal operator &(Abnormal a, Abnormal b)
    {
        return new Abnormal((a?.m_low ?? 0) & (b?.m_low ?? 0), (a?.m_high ?? 0) & (b?.m_high ?? 0));
    }

    public static Abnormal operator ~(Abnormal a)
    {
        // Flips all 128 bits, including undeclared ones. Since States names only declared states,
        // ToString of ~NONE lists every member.
        return new Abnormal(~(a?.m_low ?? 0), ~(a?.m_high ?? 0));
    }

    public static bool operator ==(Abnormal a, Abnormal b)
    {
        if (ReferenceEquals(a, b)) return true;
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
        // Equal bits mean equal, so NONE | STUN == STUN holds even though they are different
        // objects.
        return a.m_low == b.m_low && a.m_high == b.m_high;
    }

    public static bool operator !=(Abnormal a, Abnormal b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        // Anything that is not an Abnormal becomes null and is unequal, since this is never null.
        return this == obj as Abnormal;
    }

    public override int GetHashCode()
    {
        // Equal sets have equal bits and therefore the same hash, so dictionaries and hash sets
        // agree with ==.
        return (m_low ^ m_high).GetHashCode();
    }

    public override string ToString()
    {
        // Named members and their aliases return the member's own name, so bleed prints "BLOOD".
        if (null != m_name) return m_name;
        List<string> names = new List<string>();
        foreach (Abnormal state in States) names.Add(state.m_name);
        // An empty built set prints "NONE", like the member. BLOOD|STUN prints "BLOOD|STUN".
        return names.Count == 0 ? "NONE" : string.Join("|", names);
    }
}
