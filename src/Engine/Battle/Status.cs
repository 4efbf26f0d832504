/// <summary>A character's stats. SKELETON: filled by the battle part.</summary>
public class Status
{
    public int HP { get; set; }

    public float HPRatio { get { throw new System.NotImplementedException(); } }

    public bool IsMaxRage { get { throw new System.NotImplementedException(); } }

    public void Add(StatusType statusType, ValueType valueType, int value, bool forceApply = false)
    {
        throw new System.NotImplementedException();
    }

    public void Add(StatusType statusType, ValuePair valuePair)
    {
        throw new System.NotImplementedException();
    }

    public void Minus(StatusType statusType, ValuePair valuePair)
    {
        throw new System.NotImplementedException();
    }

    public int GetValue(StatusType statusType, ValueType valueType)
    {
        throw new System.NotImplementedException();
    }
}

/// <summary>A stat and an amount, as a buff row gives them.</summary>
public class ValuePair
{
    public ValueType valueType;
    public CryptoInt value = new CryptoInt(0);
}
