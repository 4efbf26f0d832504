using System;
using System.Collections.Generic;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// The battle part of a character: stats, buffs, HP and death, rage, abnormal states and resistances,
/// battle observers, the derived speeds, and the texture name (a stand-in: the name is recorded, nothing
/// is drawn).
/// </summary>
public partial class RedCharacter
{
    private sealed class Observer
    {
        public int Order;
        public Action<BattleMsg> Callback;
    }

    private readonly List<Observer> m_sendObservers = new List<Observer>();
    private readonly List<Observer> m_recvObservers = new List<Observer>();
    private readonly List<Action<RedCharacter>> m_deadCallbacks = new List<Action<RedCharacter>>();
    private readonly Dictionary<Abnormal, int> m_resists = new Dictionary<Abnormal, int>();
    private bool m_dead;

    public Status Status { get; private set; }
    public BuffManager BuffManager { get; private set; }
    public int[] DynamicProperty { get; private set; }

    /// <summary>The abnormal states the character has now.</summary>
    public Abnormal Abnormal { get; private set; }

    /// <summary>The texture name set on the character (null: its own).</summary>
    public string Texture { get; private set; }

    /// <summary>Seconds between two normal attacks: the row's AtkInterval over the AtkSpd stat (per mille), plus the AtkInterval stat (ms); ApplyAtkSpd refreshes it.</summary>
    public float AtkInterval { get; private set; }

    /// <summary>Units a second: the row's MoveSpd times the MoveSpd stat (per mille); ApplyMoveSpd refreshes it and sets MoveController.Speed.</summary>
    public float MoveSpeed { get; private set; }

    /// <summary>The per-mille of attack power a normal attack deals (the N_HIT_RATE stat, 1000 at base).</summary>
    public int HitRatio
    {
        get { return Status.Total(Status.Stat.NormalHit); }
    }

    /// <summary>Stats from the row, then the row's passive buffs (Passives: buff names, ';' between), at full HP.</summary>
    partial void InitBattle()
    {
        Status = new Status(this, Data);
        BuffManager = new BuffManager(this);
        DynamicProperty = new int[32];
        Abnormal = Abnormal.NONE;
        foreach (string passive in Data.List("Passives"))
            BuffManager.Add(this, passive, null);
        Status.HP = Status.MaxHP;
        ApplyAtkSpd();
        ApplyMoveSpd();
    }

    partial void UpdateBattle()
    {
        BuffManager.Update(Time.deltaTime);
    }

    internal bool HasDied
    {
        get { return m_dead; }
    }

    /// <summary>HP reached 0: the dead callbacks run, then the action and AI parts are told, once.</summary>
    internal void Die()
    {
        if (m_dead)
            return;
        m_dead = true;
        foreach (Action<RedCharacter> callback in m_deadCallbacks.ToArray())
            callback(this);
        NotifyDead();
    }

    public void AddDeadCallback(Action<RedCharacter> callback)
    {
        m_deadCallbacks.Add(callback);
    }

    public void RemoveDeadCallback(Action<RedCharacter> callback)
    {
        m_deadCallbacks.Remove(callback);
    }

    public void AddRage(int value)
    {
        Status.Rage = Mathf.Clamp(Status.Rage + value, 0, Status.MaxRage);
    }

    /// <summary>Adds value (per mille of chance) to the resistance against each state of abnormal.</summary>
    public void AddResistAbnormal(Abnormal abnormal, int value)
    {
        foreach (Abnormal state in abnormal.States)
        {
            int own;
            m_resists.TryGetValue(state, out own);
            m_resists[state] = own + value;
        }
    }

    /// <summary>The resistance (per mille of chance) against one state: its own and the general Resist stat.</summary>
    public int GetResist(Abnormal state)
    {
        int value;
        m_resists.TryGetValue(state, out value);
        return value + Status.Total(Status.Stat.Resist);
    }

    public bool HasAbnormal(Abnormal abnormal)
    {
        return Abnormal.Overlaps(abnormal);
    }

    internal void AddAbnormal(Abnormal abnormal)
    {
        Abnormal |= abnormal;
    }

    public void RemoveAbnormal(Abnormal abnormal)
    {
        Abnormal &= ~abnormal;
    }

    public void RemoveBuff(string name)
    {
        BuffManager.Remove(name);
    }

    public void ApplyAtkSpd()
    {
        AtkInterval = Data.Float("AtkInterval") * 1000f / Mathf.Max(1, Status.Total(Status.Stat.AtkSpd)) + Status.Total(Status.Stat.AtkInterval) / 1000f;
    }

    public void ApplyMoveSpd()
    {
        MoveSpeed = Data.Float("MoveSpd") * Mathf.Max(0, Status.Total(Status.Stat.MoveSpd)) / 1000f;
        if (null != MoveController)
            MoveController.Speed = MoveSpeed;
    }

    public void EnqueueBattleMsg(BattleMsg msg)
    {
        BattleMsg.Send(msg);
    }

    public void Hit(RedCharacter receiver, ValueType type, int value, AtkAttribute attribute, Abnormal abnormal, RedParam param = null)
    {
        ActorScript.Hit(this, receiver, type, value, attribute, abnormal, param);
    }

    public void ObserveRecvBattle(Action<BattleMsg> callback, bool add)
    {
        Observe(m_recvObservers, callback, add, 0);
    }

    public void ObserveSenderBattle(Action<BattleMsg> callback, bool add, int order = 0)
    {
        Observe(m_sendObservers, callback, add, order);
    }

    /// <summary>Adds an observer after those of the same or a lower order, or removes the first one of that callback (whatever its order).</summary>
    private static void Observe(List<Observer> observers, Action<BattleMsg> callback, bool add, int order)
    {
        if (!add)
        {
            int index = observers.FindIndex(o => o.Callback == callback);
            if (index >= 0)
                observers.RemoveAt(index);
            return;
        }
        int at = observers.FindIndex(o => o.Order > order);
        observers.Insert(at < 0 ? observers.Count : at, new Observer { Order = order, Callback = callback });
    }

    internal void ObserveBattle(Action<BattleMsg> callback, bool add, int order, bool asSender)
    {
        Observe(asSender ? m_sendObservers : m_recvObservers, callback, add, order);
    }

    /// <summary>Shows the message to this character's sender or receiver observers, in order; one removed meanwhile is skipped.</summary>
    internal void NotifyBattle(BattleMsg msg, bool asSender)
    {
        List<Observer> observers = asSender ? m_sendObservers : m_recvObservers;
        foreach (Observer observer in observers.ToArray())
            if (observers.Contains(observer))
                observer.Callback(msg);
    }

    public void SetTexture(string texture)
    {
        Texture = texture;
    }

    public void ResetTexture()
    {
        Texture = null;
    }
}

/// <summary>IsDead on a character as the scripts call it: true for no character too, as ActorScript.IsDead.</summary>
public static class RedCharacterDead
{
    public static bool IsDead(this RedCharacter actor)
    {
        return ActorScript.IsDead(actor);
    }
}
