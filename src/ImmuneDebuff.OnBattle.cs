/// <summary>The missing half of the partial class: its battle observer. SKELETON: filled by the battle part.</summary>
public partial class ImmuneDebuff
{
    private void OnBattle(BattleMsg battleMsg)
    {
        throw new System.NotImplementedException();
    }
}
