using System.Collections.Generic;

/// <summary>The numbers a script is given, by Param name (0 where unset).</summary>
public class RedParam
{
    private readonly Dictionary<Param, int> m_values = new Dictionary<Param, int>();

    public RedParam()
    {
    }

    public RedParam(RedParam other)
    {
        if (null != other)
            foreach (KeyValuePair<Param, int> pair in other.m_values)
                m_values[pair.Key] = pair.Value;
    }

    public int this[Param p]
    {
        get
        {
            int value;
            return m_values.TryGetValue(p, out value) ? value : 0;
        }
        set { m_values[p] = value; }
    }

    /// <summary>A copy of param (none: an empty set) with defaults filling the params it does not hold.</summary>
    public static RedParam WithDefaults(RedParam param, RedParam defaults)
    {
        RedParam result = new RedParam(param);
        if (null != defaults)
            foreach (KeyValuePair<Param, int> pair in defaults.m_values)
                if (!result.m_values.ContainsKey(pair.Key))
                    result.m_values[pair.Key] = pair.Value;
        return result;
    }
}
