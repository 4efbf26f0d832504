/*
 * Shields the receiver with an amount sized from the sender's total attack power. OnBattle soaks
 * incoming damage until the shield runs out, and the buff then removes itself. OnEnd unregisters
 * the observer and spawns a named trigger at the receiver.
 */
using UnityEngine;
using SharedEngine;

public class 무광방패 : RedBuffScript
{
    int m_shield;

    public override short ParamType
    {
        get
        {
            return 0;
        }
    }

    public override float GetLifeTime()
    {
        return Property.LifeTime / 1000f;
    }

    public override float GetRepeatTime()
    {
        return 0f;
    }

    public override void OnBegin()
    {
        // The caster's attack, not the receiver's, sizes the shield: 1500 attack with Param9 = 400
        // gives 600.
        int totalValue = Sender.Status.GetValue(StatusType.Total, ValueType.AtkPower);
        m_shield = Mathf.RoundToInt(totalValue * (RedParam[Param.Param9] / 1000f));
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, true, 3);
    }

    public override void OnRepeat()
    {
    }

    public override void OnUpdate()
    {

    }

    public override void OnEnd()
    {
        ActorScript.ObserveRecvBattle(Receiver, OnBattle, false);
        ActorScript.CreateTrigger("MonsterkingPT32", RedParam, Receiver, null, Vector3.up); // 없어질때 터뜨린다.
    }

    public override void OnReset()
    {

    }

    void OnBattle(BattleMsg battleMsg)
    {
        if (battleMsg.MsgType != BattleMsgType.Dmg)
        {
            return;
        }
        // Damage exactly equal to the remaining shield is fully absorbed and leaves the shield at
        // zero without removing the buff. Only damage that exceeds the shield removes it.
        if (m_shield >= battleMsg.Value)
        {
            m_shield -= battleMsg.Value;
            battleMsg.Value = 0; // 메시지 변조
        }
        else
        {
            battleMsg.Value -= m_shield;
            m_shield = 0;
            Receiver.RemoveBuff(Property.name);
        }
    }
}
