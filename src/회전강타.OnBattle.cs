/// <summary>The battle observer of the partial class.</summary>
public partial class 회전강타
{
    /// <summary>OnBegin cleared the debuffs; while the buff lasts a hit taken brings no new abnormal state.</summary>
    private void OnBattle(BattleMsg battleMsg)
    {
        if (BattleMsgType.Attack != battleMsg.MsgType)
            return;
        battleMsg.Abnormal = Abnormal.NONE;
    }
}
