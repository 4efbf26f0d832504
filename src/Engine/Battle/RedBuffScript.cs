using SharedEngine.Game;

/// <summary>The base of every buff script: who gave it, who has it (its Actor), its params and its table row.</summary>
public abstract class RedBuffScript : ActorScript, IBuffScript
{
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public RedParam RedParam { get; private set; }
    public BuffTable.Property Property { get; private set; }

    public abstract short ParamType { get; }
    public abstract float GetLifeTime();
    public abstract float GetRepeatTime();
    public abstract void OnBegin();
    public abstract void OnRepeat();
    public abstract void OnUpdate();
    public abstract void OnEnd();
    public abstract void OnReset();

    internal void Init(RedCharacter sender, RedCharacter receiver, RedParam param, BuffTable.Property property)
    {
        Sender = sender;
        Receiver = receiver;
        RedParam = param;
        Property = property;
        SetActor(receiver);
    }
}
