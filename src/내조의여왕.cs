/*
 * Trigger that heals each visitor by a ratio cached from RedParam when it enters and again on
 * every repeat. On enter only, it also adds rage taken from RedParam. Leave and destroy do
 * nothing.
 */
using SharedEngine;
using SharedEngine.Game;
using UnityEngine;

public class 내조의여왕 : RedTriggerScript
{
    /// <summary>
    /// Set in OnBegin, which must run before OnEnter or OnRepeat, because both heal with this
    /// value.
    /// </summary>
    private int m_healRatio;

    public override int MaxVisitorCount { get{return Trigger.MaxVisitorCount;} }

    public override void OnStart()
    {
    }

    public override void OnBegin()
    {
        m_healRatio = RedParam[Param.g];
    }

    public override void OnUpdate()
    {
    }

    public override void OnEnter(GameObject visitor)
    {
        var target = visitor.GetComponent<RedCharacter>();
        // The rage gain is given once on enter and is not repeated in OnRepeat.
        target.AddRage(RedParam[Param.d]);
        Heal(Sender, target, ValueType.Ratio, m_healRatio);
    }
    
    public override void OnLeave(GameObject visitor)
    {
    }

    public override void OnRepeat(GameObject visitor)
    {
        var target = visitor.GetComponent<RedCharacter>();
        Heal(Sender, target, ValueType.Ratio, m_healRatio);
    }

    public override void OnEnd()
    {
    }

    public override void OnDestroy(GameObject visitor)
    {
    }
}
