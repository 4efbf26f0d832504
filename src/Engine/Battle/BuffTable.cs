using System;
using System.Collections.Generic;
using SharedEngine;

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

    /// <summary>
    /// A row of the buff table (Data/buffs.tsv): the buff's name, the script class that plays it, its
    /// stacking Type (see RedScript.ReplaceBuffRed), Kind, LifeTime and RepeatTime in ms (for the
    /// scripts that read them), the default params (a buff added without params gets these; a buff
    /// given params gets these for the params it was not given), two value pairs and an effect name.
    /// </summary>
    public class Property
    {
        private static Dictionary<string, Property> s_rows;

        public string name;
        public string script;
        public string type;
        public Kind kind;
        public int LifeTime;
        public int RepeatTime;
        public string fxName;
        public ValuePair valuePair1;
        public ValuePair valuePair2;
        public RedParam param;

        /// <summary>The row of that name, or null (logged).</summary>
        public static Property Get(string name)
        {
            if (null == s_rows)
                Load();
            Property row;
            s_rows.TryGetValue(name ?? "", out row);
            Log.Error(null != row, "BuffTable : {0} 존재하지 않아요.", name);
            return row;
        }

        public static IEnumerable<Property> All
        {
            get { if (null == s_rows) Load(); return s_rows.Values; }
        }

        private static void Load()
        {
            s_rows = new Dictionary<string, Property>();
            foreach (Dictionary<string, string> cells in TableFile.Load("buffs.tsv"))
            {
                Property row = new Property
                {
                    name = TableFile.Text(cells, "Name"),
                    script = TableFile.Text(cells, "Script"),
                    type = TableFile.Text(cells, "Type"),
                    kind = TableFile.Text(cells, "Kind") == "Debuff" ? Kind.Debuff : Kind.Buff,
                    LifeTime = TableFile.Int(cells, "LifeTime"),
                    RepeatTime = TableFile.Int(cells, "RepeatTime"),
                    fxName = TableFile.Text(cells, "FX"),
                    valuePair1 = Pair(TableFile.Text(cells, "ValuePair1")),
                    valuePair2 = Pair(TableFile.Text(cells, "ValuePair2")),
                    param = TableFile.Params(cells, "Params"),
                };
                if (string.IsNullOrEmpty(row.script))
                    row.script = row.name;
                s_rows[row.name] = row;
            }
        }

        /// <summary>A "ValueType=amount" cell; an empty cell is a pair that adds nothing.</summary>
        private static ValuePair Pair(string cell)
        {
            ValuePair pair = new ValuePair { valueType = ValueType.NONE };
            if (string.IsNullOrEmpty(cell))
                return pair;
            string[] parts = cell.Split('=');
            pair.valueType = (ValueType)Enum.Parse(typeof(ValueType), parts[0].Trim());
            pair.value.Data = int.Parse(parts[1]);
            return pair;
        }
    }
}
