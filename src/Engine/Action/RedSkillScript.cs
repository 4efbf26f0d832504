using System.Collections.Generic;
using SharedEngine;
using SharedEngine.Game;

/// <summary>The base of every skill script: the caster (Sender, also its Actor), its row and its numbers.</summary>
public abstract class RedSkillScript : ActorScript, ISkillScript
{
    public RedCharacter Sender { get; private set; }
    public RedParam RedParam { get; private set; }
    public SkillTable.Property Property { get; private set; }

    public abstract Skill.Condition GetCondition();
    public abstract Skill.Condition GetAICondition();
    public abstract void Begin();
    public abstract void Update();
    public abstract void End();
    public abstract IEnumerator<Suspender> Coroutine();

    internal void Init(RedCharacter caster, SkillTable.Property property)
    {
        SetActor(caster);
        Sender = caster;
        Property = property;
        RedParam = new RedParam(property.param);
    }
}
