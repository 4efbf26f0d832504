/// <summary>The battle observer of the partial class.</summary>
public partial class ImmuneDebuff
{
    /// <summary>While the buff lasts the receiver is immune to debuffs: a hit it takes brings no abnormal state.</summary>
    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.Attack != battleMsg.MsgType)
            return;
        battleMsg.Abnormal = Abnormal.NONE;
    }
}
