using System.Collections.Generic;
using SharedEngine.Game;
using UnityEngine;

/// <summary>The AI part of a character: its AI state and the aggro its hits taken build.</summary>
public partial class RedCharacter
{
    /// <summary>An attacker and the HP its hits have taken from this character.</summary>
    private class Aggro
    {
        public RedCharacter attacker;
        public int value;
    }

    private readonly List<Aggro> m_aggros = new List<Aggro>();

    /// <summary>The character's AI: AI.name is the current AI state.</summary>
    public AIState AI { get; private set; }

    /// <summary>Drops the target and the aggro, so the character picks again.</summary>
    public void ResetTarget()
    {
        Target = null;
        m_aggros.Clear();
    }

    /// <summary>
    /// The first aggro: the living attacker of the other side whose hits have taken the most HP
    /// (the earlier one on a tie), or null.
    /// </summary>
    public RedCharacter FirstAggro
    {
        get
        {
            Aggro first = null;
            foreach (Aggro aggro in m_aggros)
                if (aggro.attacker && !aggro.attacker.IsDead() && aggro.attacker.tag != tag && (null == first || aggro.value > first.value))
                    first = aggro;
            return null == first ? null : first.attacker;
        }
    }

    partial void InitAI()
    {
        AI = new AIState(this);
        AI.Set("Idle");
    }

    partial void UpdateAI()
    {
        AI.Update(Time.deltaTime);
    }

    partial void DeadAI()
    {
        AI.Stop();
    }

    partial void DamagedAI(RedCharacter attacker, int value)
    {
        if (!attacker || attacker == this)
            return;
        Aggro aggro = m_aggros.Find(a => a.attacker == attacker);
        if (null == aggro)
            m_aggros.Add(aggro = new Aggro { attacker = attacker });
        aggro.value += value;
    }

    partial void ActionEndedAI(string state)
    {
        AI.Notify(state);
    }

    partial void PausedAI(float time)
    {
        AI.Pause(time);
    }
}
