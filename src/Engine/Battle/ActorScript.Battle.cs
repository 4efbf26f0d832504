using System;
using UnityEngine;

/// <summary>
/// The battle helpers: hits, heals, buffs, abnormal states, battle observers, derived speeds, textures.
/// The value of a hit or heal is worked out from its ValueType (or AtkRatio, HealRatio, HitType):
/// per mille of the sender's attack (Ratio, Atk, A, AtkPower, HitType.Normal, AtkRatio.Damage,
/// HealRatio.Atk ...), of the sender's defence (AtkRatio.Defense), of the receiver's max HP (HP, MAX_HP,
/// FULL_RATIO, HealRatio.HP), of the receiver's current HP (CUR_HP), or the value itself (VALUE,
/// current_hp). A hit can be dodged (receiver's Dodge less the sender's HitRate, per mille; not with
/// IgnoreDodge, Direct, Ignore or CONST_DMG), can be critical (sender's Critical per mille: times
/// (1500 + CriticalDamage) / 1000, with AtkAttribute.Critical and ResultAttribute.Cri), is cut by the
/// receiver's defence less the sender's Penetration (per mille) as value * 100 / (100 + defence), not
/// with Direct, Ignore, pure or CONST_DMG, raised by the sender's DamageRatio (per mille), and cut by the
/// receiver's hitreduct, and RES_MAGIC or RES_PHYSICS for a magic or physical hit (per mille). A heal is
/// raised by the receiver's HealRate (per mille).
/// </summary>
public partial class ActorScript
{
    private const AtkAttribute NoDodge = AtkAttribute.IgnoreDodge | AtkAttribute.Direct | AtkAttribute.Ignore | AtkAttribute.CONST_DMG;
    private const AtkAttribute NoDefence = AtkAttribute.Direct | AtkAttribute.Ignore | AtkAttribute.pure | AtkAttribute.CONST_DMG;

    public static void AddResistAbnormal(RedCharacter actor, Abnormal abnormal, int value)
    {
        actor.AddResistAbnormal(abnormal, value);
    }

    public static void ApplyAtkSpd(RedCharacter actor)
    {
        actor.ApplyAtkSpd();
    }

    public static void ApplyMoveSpd(RedCharacter actor)
    {
        actor.ApplyMoveSpd();
    }

    /// <summary>Adds the buff of that table name to a living receiver (an empty name, as a trigger row without a buff gives, adds none).</summary>
    public static void Buff(RedCharacter sender, RedCharacter receiver, string buffName, RedParam param)
    {
        if (!IsDead(receiver) && !string.IsNullOrEmpty(buffName))
            receiver.BuffManager.Add(sender, buffName, param);
    }

    public static void Buff(RedCharacter sender, GameObject receiver, string buffName, RedParam param)
    {
        Buff(sender, receiver.GetComponent<RedCharacter>(), buffName, param);
    }

    /// <summary>The abnormal states names lists, or when names is empty those whose time the param holds.</summary>
    public static Abnormal GetAbnormal(RedParam param, string abnormal)
    {
        return Abnormal.From(param, abnormal);
    }

    public static void Heal(RedCharacter sender, RedCharacter receiver, ValueType type, int value, Abnormal abnormal = null, RedParam param = null)
    {
        SendHeal(sender, receiver, Amount(sender, receiver, type, value), abnormal, param);
    }

    public static void Heal(RedCharacter sender, RedCharacter receiver, HealRatio type, int value, Abnormal abnormal, RedParam param = null)
    {
        Heal(sender, receiver, HealRatio.HP == type ? ValueType.HP : ValueType.Ratio, value, abnormal, param);
    }

    public static void Heal(RedCharacter sender, GameObject receiver, HealRatio type, int value, Abnormal abnormal, RedParam param)
    {
        Heal(sender, receiver.GetComponent<RedCharacter>(), type, value, abnormal, param);
    }

    public static void Hit(RedCharacter sender, RedCharacter receiver, ValueType type, int value, AtkAttribute attribute, Abnormal abnormal = null, RedParam param = null)
    {
        SendHit(sender, receiver, Amount(sender, receiver, type, value), attribute, abnormal, param);
    }

    public static void Hit(RedCharacter sender, RedCharacter receiver, AtkRatio type, int value, AtkAttribute attribute, Abnormal abnormal = null, RedParam param = null)
    {
        Hit(sender, receiver, AtkRatio.Defense == type ? ValueType.DEF : ValueType.Ratio, value, attribute, abnormal, param);
    }

    public static void Hit(RedCharacter sender, GameObject receiver, AtkRatio type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param)
    {
        Hit(sender, receiver.GetComponent<RedCharacter>(), type, value, attribute, abnormal, param);
    }

    public static void Hit(RedCharacter sender, RedCharacter receiver, Red.HitType type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param)
    {
        Hit(sender, receiver, ValueType.Ratio, value, attribute, abnormal, param);
    }

    /// <summary>True for no character, a destroyed one, or one whose HP reached 0.</summary>
    public static bool IsDead(RedCharacter actor)
    {
        return !actor || actor.HasDied;
    }

    /// <summary>Adds (or removes) an observer of the battle messages actor receives; lower orders see them first.</summary>
    public static void ObserveRecvBattle(RedCharacter actor, Action<BattleMsg> callback, bool add = true, int order = 0)
    {
        actor.ObserveBattle(callback, add, order, false);
    }

    /// <summary>Adds (or removes) an observer of the battle messages actor sends; lower orders see them first.</summary>
    public static void ObserveSenderBattle(RedCharacter actor, Action<BattleMsg> callback, bool add = true, int order = 0)
    {
        actor.ObserveBattle(callback, add, order, true);
    }

    /// <summary>
    /// Each state of abnormal is resisted by a roll under the receiver's resistance (per mille); a state
    /// that lands joins the receiver's set and starts the buff that plays it, with the sender's param, or
    /// its crowd-control reaction (the state is kept only while that reaction plays).
    /// </summary>
    public static void SendAbnormal(RedCharacter sender, RedCharacter receiver, Abnormal abnormal, RedParam param)
    {
        if (IsDead(receiver) || null == abnormal)
            return;
        foreach (Abnormal state in abnormal.States)
        {
            if (UnityEngine.Random.Range(0, 1000) < receiver.GetResist(state))
                continue;
            receiver.AddAbnormal(state);
            if (null != state.BuffName)
                Buff(sender, receiver, state.BuffName, param);
            if (null != state.Reaction && !SetAction(receiver, state.Reaction))
                receiver.RemoveAbnormal(state);
        }
    }

    public static void SendAbnormal(RedCharacter sender, GameObject receiver, Abnormal abnormal, RedParam param)
    {
        SendAbnormal(sender, receiver.GetComponent<RedCharacter>(), abnormal, param);
    }

    public static void ResetTexture(RedCharacter actor)
    {
        actor.ResetTexture();
    }

    public static void SetTexture(RedCharacter actor, string texture)
    {
        actor.SetTexture(texture);
    }

    /// <summary>The amount a hit or heal of that kind and value comes to, before the battle rules.</summary>
    private static float Amount(RedCharacter sender, RedCharacter receiver, ValueType type, int value)
    {
        switch (type)
        {
            case ValueType.VALUE:
            case ValueType.current_hp:
                return value;
            case ValueType.HP:
            case ValueType.MAX_HP:
            case ValueType.FULL_RATIO:
                return receiver ? receiver.Status.MaxHP * value / 1000f : 0f;
            case ValueType.CUR_HP:
                return receiver ? receiver.Status.HP * value / 1000f : 0f;
            case ValueType.DEF:
                return sender.Status.Total(Status.Stat.Def) * value / 1000f;
            default:
                return sender.Status.Total(Status.Stat.Atk) * value / 1000f;
        }
    }

    private static void SendHit(RedCharacter sender, RedCharacter receiver, float amount, AtkAttribute attribute, Abnormal abnormal, RedParam param)
    {
        if (IsDead(receiver))
            return;
        BattleMsg msg = BattleMsg.Create(sender, receiver, BattleMsgType.Attack, abnormal, param, attribute);
        Status from = sender.Status;
        Status to = receiver.Status;
        if (0 == (attribute & NoDodge) && UnityEngine.Random.Range(0, 1000) < to.Total(Status.Stat.Dodge) - from.Total(Status.Stat.HitRate))
        {
            msg.ResultAttribute = ResultAttribute.DODGE;
            amount = 0f;
        }
        else if (0 == (attribute & AtkAttribute.CONST_DMG) && UnityEngine.Random.Range(0, 1000) < from.Total(Status.Stat.Critical))
        {
            msg.ResultAttribute = ResultAttribute.Cri;
            msg.AtkAttribute |= AtkAttribute.Critical;
            amount = amount * (1500 + from.Total(Status.Stat.CriticalDamage)) / 1000f;
        }
        if (0 == (attribute & NoDefence))
        {
            float defence = Mathf.Max(0f, to.Total(Status.Stat.Def) * (1000 - from.Total(Status.Stat.Penetration)) / 1000f);
            amount = amount * 100f / (100f + defence);
        }
        int cut = to.Total(Status.Stat.HitReduct);
        if (0 != (attribute & (AtkAttribute.MAGIC | AtkAttribute.MAGIC_ATK)))
            cut += to.Total(Status.Stat.ResMagic);
        if (0 != (attribute & (AtkAttribute.PHYSICS | AtkAttribute.PHYSIC_ATK)))
            cut += to.Total(Status.Stat.ResPhysics);
        msg.Value = Mathf.RoundToInt(amount * (1000 + from.Total(Status.Stat.DamageRatio)) / 1000f * Mathf.Max(0, 1000 - cut) / 1000f);
        BattleMsg.Send(msg);
    }

    private static void SendHeal(RedCharacter sender, RedCharacter receiver, float amount, Abnormal abnormal, RedParam param)
    {
        if (IsDead(receiver))
            return;
        BattleMsg msg = BattleMsg.Create(sender, receiver, BattleMsgType.Heal, abnormal, param, 0);
        msg.Value = Mathf.RoundToInt(amount * (1000 + receiver.Status.Total(Status.Stat.HealRate)) / 1000f);
        BattleMsg.Send(msg);
    }
}
