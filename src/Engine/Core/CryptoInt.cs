/// <summary>An int kept as it is; the name stands for the protected int of the game's data.</summary>
public class CryptoInt
{
    public CryptoInt(int value)
    {
        Data = value;
    }

    public int Data { get; set; }
}
