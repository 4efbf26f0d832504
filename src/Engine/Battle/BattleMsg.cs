using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hit or heal on its way from sender to receiver. Sent messages wait in one queue and are handled in
/// order (a message sent while another is handled waits for it): the sender's observers see it, then
/// the receiver's, each list in ascending order (ties in the order they were added), and may change it
/// before its value is applied to the receiver's HP.
/// </summary>
public class BattleMsg
{
    /// <summary>Rage a landed hit gives its sender, and (times RecverRageRatio) its receiver.</summary>
    public const int RageByHit = 50;

    private static readonly Queue<BattleMsg> s_queue = new Queue<BattleMsg>();
    private static bool s_handling;

    public BattleMsgType MsgType { get; private set; }
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public int Value { get; set; }
    public int AddSenderRage { get; set; }
    public float RecverRageRatio { get; set; }
    public AtkAttribute AtkAttribute { get; set; }
    public ResultAttribute ResultAttribute { get; set; }
    public Abnormal Abnormal { get; internal set; }
    public RedParam Param { get; private set; }

    public bool HasAtkAttribute(AtkAttribute attribute)
    {
        return 0 != (AtkAttribute & attribute);
    }

    public bool HasResultAttribute(ResultAttribute attribute)
    {
        return ResultAttribute == attribute;
    }

    public static BattleMsg Create(RedCharacter sender, RedCharacter receiver, BattleMsgType type, Abnormal abnormal, RedParam param, AtkAttribute attribute)
    {
        return new BattleMsg
        {
            MsgType = type,
            Sender = sender,
            Receiver = receiver,
            Abnormal = abnormal ?? Abnormal.NONE,
            Param = param,
            AtkAttribute = attribute,
            ResultAttribute = ResultAttribute.NORMAL,
            AddSenderRage = BattleMsgType.Attack == type ? RageByHit : 0,
            RecverRageRatio = 1f,
        };
    }

    /// <summary>Queues the message and, unless a message is being handled already, handles the queue.</summary>
    internal static void Send(BattleMsg msg)
    {
        s_queue.Enqueue(msg);
        if (s_handling)
            return;
        s_handling = true;
        try
        {
            while (s_queue.Count > 0)
                s_queue.Dequeue().Handle();
        }
        finally
        {
            s_handling = false;
            s_queue.Clear();
        }
    }

    private void Handle()
    {
        if (ActorScript.IsDead(Receiver))
            return;
        if (Sender)
            Sender.NotifyBattle(this, true);
        Receiver.NotifyBattle(this, false);
        if (ActorScript.IsDead(Receiver))
            return;
        int value = Mathf.Max(0, Value);
        if (BattleMsgType.Heal == MsgType)
        {
            Receiver.Status.HP += value;
        }
        else
        {
            Receiver.Status.HP -= value;
            if (0 < value)
                Receiver.NotifyDamaged(Sender, value);
            if (ResultAttribute.DODGE == ResultAttribute)
                return;
            if (Sender)
                Sender.AddRage(AddSenderRage);
            Receiver.AddRage(Mathf.RoundToInt(RageByHit * RecverRageRatio));
        }
        if (!Abnormal.IsNone && !Receiver.IsDead())
            ActorScript.SendAbnormal(Sender, Receiver, Abnormal, Param);
    }
}
