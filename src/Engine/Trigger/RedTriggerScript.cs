using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

/// <summary>
/// The base of every area trigger script: its trigger, the sender (the script's Actor), the
/// receiver (the target given to CreateTrigger, maybe null) and its own copy of the caller's param.
/// </summary>
public abstract class RedTriggerScript : ActorScript, ITriggerCollisionScript
{
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public RedParam RedParam { get; private set; }
    public RedParam Params { get { return RedParam; } }
    public Trigger Trigger { get; private set; }

    void ITriggerCollisionScript.Init(Trigger trigger, RedCharacter sender, RedCharacter receiver, RedParam param)
    {
        Trigger = trigger;
        Sender = sender;
        Receiver = receiver;
        RedParam = param;
        SetActor(sender);
    }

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

/// <summary>
/// The base of every projectile trigger script: its trigger, the sender (the script's Actor), the
/// receiver it flies to (changed by SetTTReceiver) and its own copy of the caller's param.
/// </summary>
public abstract class RedTargetTriggerScript : ActorScript, ITriggerTargetScript
{
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public RedParam RedParam { get; private set; }
    public Trigger Trigger { get; private set; }

    void ITriggerTargetScript.Init(Trigger trigger, RedCharacter sender, RedCharacter receiver, RedParam param)
    {
        Trigger = trigger;
        Sender = sender;
        Receiver = receiver;
        RedParam = param;
        SetActor(sender);
    }

    void ITriggerTargetScript.SetReceiver(RedCharacter receiver)
    {
        Receiver = receiver;
    }

    public abstract void OnBegin();
    public abstract void OnUpdate();
    public abstract void OnEnd();
    public abstract void OnDoneMove();
}
