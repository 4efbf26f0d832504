namespace BuffTable
{
    public enum Kind
    {
        Buff,
        Debuff,
        debuff = Debuff,
    }

    public enum ParamIndex
    {
        주문력,
    }

    /// <summary>A row of the buff table. SKELETON: filled by the battle part.</summary>
    public class Property
    {
        public string name;
        public int LifeTime;
        public int RepeatTime;
        public string fxName;
        public ValuePair valuePair1;
        public ValuePair valuePair2;
    }
}
