/// <summary>A hit or heal on its way from sender to receiver. SKELETON: filled by the battle part.</summary>
public class BattleMsg
{
    public BattleMsgType MsgType { get; private set; }
    public RedCharacter Sender { get; private set; }
    public RedCharacter Receiver { get; private set; }
    public int Value { get; set; }
    public int AddSenderRage { get; set; }
    public float RecverRageRatio { get; set; }

    public bool HasAtkAttribute(AtkAttribute attribute)
    {
        throw new System.NotImplementedException();
    }

    public bool HasResultAttribute(ResultAttribute attribute)
    {
        throw new System.NotImplementedException();
    }

    public static BattleMsg Create(RedCharacter sender, RedCharacter receiver, BattleMsgType type, Abnormal abnormal, RedParam param, AtkAttribute attribute)
    {
        throw new System.NotImplementedException();
    }
}
