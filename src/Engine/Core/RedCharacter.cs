using System.Collections.Generic;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// A character on the field: made from its character row, it holds its stats and buffs, its action
/// and AI states, its side (tag), its target and its master. Each part of the engine keeps its own
/// members in a partial file beside its code; this file is the common core.
/// </summary>
public partial class RedCharacter : MonoBehaviour
{
    private static readonly List<RedCharacter> s_all = new List<RedCharacter>();

    /// <summary>The character's row in the character table.</summary>
    public CharacterTable.Row Data { get; private set; }

    /// <summary>The place of the character in its party, from 0.</summary>
    public int Index { get; set; }

    public RedCharacter Target { get; set; }

    /// <summary>The party leader this character follows; the leader is its own master.</summary>
    public RedCharacter Master { get; set; }

    public float AtkRange
    {
        get { return Data.Float("AtkRange"); }
    }

    public string BoneBaseName
    {
        get { return Data.BoneBaseName; }
    }

    public CharacterTable.BattleStyle BattleStyle
    {
        get { return Data.Style; }
    }

    /// <summary>Every character made and not yet destroyed, the dead among them.</summary>
    public static IEnumerable<RedCharacter> All
    {
        get
        {
            s_all.RemoveAll(c => !c);
            return s_all.ToArray();
        }
    }

    /// <summary>Makes a character of the table's row on a new game object on the given side and spot.</summary>
    public static RedCharacter Spawn(string characterName, string tag, Vector3 position, int index = 0)
    {
        GameObject go = new GameObject(characterName);
        go.tag = tag;
        go.transform.position = position;
        RedCharacter actor = go.AddComponent<RedCharacter>();
        actor.Index = index;
        actor.Master = actor;
        actor.Init(CharacterTable.Get(characterName));
        return actor;
    }

    private void Init(CharacterTable.Row data)
    {
        Data = data;
        s_all.Add(this);
        InitBattle();
        InitAction();
        InitAI();
    }

    private void Update()
    {
        if (null == Data)
            return;
        UpdateBattle();
        UpdateAction();
        UpdateAI();
    }

    /// <summary>The battle part calls this when HP reaches 0: the action and AI parts react.</summary>
    internal void NotifyDead()
    {
        DeadAction();
        DeadAI();
    }

    /// <summary>The battle part calls this when a hit from attacker has taken HP (the AI part keeps aggro).</summary>
    internal void NotifyDamaged(RedCharacter attacker, int value)
    {
        DamagedAI(attacker, value);
    }

    /// <summary>The action part calls this when an action state ends (the AI part is told its name).</summary>
    internal void NotifyActionEnded(string state)
    {
        ActionEndedAI(state);
    }

    /// <summary>The action part calls this when the character is paused for a time (the AI part pauses too).</summary>
    internal void NotifyPaused(float time)
    {
        PausedAI(time);
    }

    partial void DeadAction();
    partial void DeadAI();
    partial void DamagedAI(RedCharacter attacker, int value);
    partial void ActionEndedAI(string state);
    partial void PausedAI(float time);
    partial void InitBattle();
    partial void InitAction();
    partial void InitAI();
    partial void UpdateBattle();
    partial void UpdateAction();
    partial void UpdateAI();

    public override string ToString()
    {
        return string.Format("{0}#{1}", name, Index);
    }
}
