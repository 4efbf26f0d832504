using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>The base of every area trigger script. SKELETON: filled by the trigger part.</summary>
public abstract class RedTriggerScript : ActorScript, ITriggerCollisionScript
{
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public RedParam RedParam { get; private set; }
    public RedParam Params { get { return RedParam; } }
    public Trigger Trigger { get; private set; }

    public abstract int MaxVisitorCount { get; }
    public abstract void OnStart();
    public abstract void OnBegin();
    public abstract void OnUpdate();
    public abstract void OnEnd();
    public abstract void OnEnter(GameObject visitor);
    public abstract void OnRepeat(GameObject visitor);
    public abstract void OnLeave(GameObject visitor);
    public abstract void OnDestroy(GameObject visitor);
}

/// <summary>The base of every projectile trigger script. SKELETON: filled by the trigger part.</summary>
public abstract class RedTargetTriggerScript : ActorScript, ITriggerTargetScript
{
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public RedParam RedParam { get; private set; }
    public Trigger Trigger { get; private set; }

    public abstract void OnBegin();
    public abstract void OnUpdate();
    public abstract void OnEnd();
    public abstract void OnDoneMove();
}
