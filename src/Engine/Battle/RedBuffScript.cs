using SharedEngine.Game;

/// <summary>The base of every buff script. SKELETON: filled by the battle part.</summary>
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
}
