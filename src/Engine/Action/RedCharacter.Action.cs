using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>The action part of a character: its action state, movement, skills and pause.</summary>
public partial class RedCharacter
{
    private MoveController m_moveController;
    private float m_pauseTime;

    public ActionState CurrentAction { get; internal set; }

    /// <summary>Made on first use, so the battle part may set its Speed before InitAction.</summary>
    public MoveController MoveController
    {
        get { return m_moveController ?? (m_moveController = new MoveController(this)); }
    }

    public Skill CastingSkill { get; set; }

    /// <summary>The character's skills, from the Skills column of its row.</summary>
    public List<Skill> Skills { get; private set; }

    /// <summary>True while a Pause holds the character's action and movement.</summary>
    public bool IsPaused { get { return 0f < m_pauseTime; } }

    /// <summary>Whether the casting bar is shown (a stand-in: nothing is drawn).</summary>
    public bool IsCastingBarShown { get; internal set; }

    /// <summary>Holds the character's action and movement for the time (a longer pause already running is kept).</summary>
    public void Pause(float time)
    {
        m_pauseTime = Mathf.Max(m_pauseTime, time);
        NotifyPaused(time);
    }

    public void SetAction(string action)
    {
        ActorScript.SetAction(this, action);
    }

    partial void InitAction()
    {
        Skills = new List<Skill>();
        foreach (string skill in Data.List("Skills"))
            Skills.Add(new Skill(this, skill));
        ActorScript.SetAction(this, "Idle");
    }

    partial void UpdateAction()
    {
        if (IsPaused)
        {
            m_pauseTime -= Time.deltaTime;
            return;
        }
        MoveController.Update(Time.deltaTime);
        CurrentAction.Update(Time.deltaTime);
    }

    partial void DeadAction()
    {
        ActorScript.SetAction(this, "Dead");
    }
}
