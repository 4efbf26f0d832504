using System;
using SharedEngine;
using SharedEngine.Game;

/// <summary>The action part of a character. SKELETON: filled by the action part.</summary>
public partial class RedCharacter
{
    public ActionState CurrentAction { get; private set; }
    public MoveController MoveController { get; private set; }
    public Skill CastingSkill { get; set; }
    /// <summary>The character's skills, from the Skills column of its row.</summary>
    public System.Collections.Generic.List<Skill> Skills { get; private set; }

    public void Pause(float time) { throw new NotImplementedException(); }
    public void SetAction(string action) { throw new NotImplementedException(); }
}
