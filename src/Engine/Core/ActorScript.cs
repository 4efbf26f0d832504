using SharedEngine;
using SharedEngine.Game;

/// <summary>
/// The base of every script: the character it acts for, and the engine's helpers as static methods
/// (kept per engine part in partial files beside that part's code).
/// </summary>
public partial class ActorScript
{
    /// <summary>The character the script acts for: a buff's receiver, a skill's or trigger's sender, a state's owner.</summary>
    public RedCharacter Actor { get; private set; }

    public void SetActor(RedCharacter actor)
    {
        Actor = actor;
    }
}
