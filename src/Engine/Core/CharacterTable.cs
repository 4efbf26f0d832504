using System.Collections.Generic;

namespace SharedEngine.Game
{
    /// <summary>
    /// The character table (Data/characters.tsv: one row a character) and the role table
    /// (Data/roles.tsv: which script class plays each action or AI state name of a role, and the state
    /// "Finish" leads to from it).
    /// </summary>
    public static class CharacterTable
    {
        public enum BattleStyle
        {
            Melee,
            Range,
        }

        /// <summary>One character's row; the typed members are the columns every part reads.</summary>
        public class Row
        {
            public Row(Dictionary<string, string> cells)
            {
                Cells = cells;
                Name = TableFile.Text(cells, "Name");
                Tag = TableFile.Text(cells, "Tag");
                Role = TableFile.Text(cells, "Role");
                BoneBaseName = TableFile.Text(cells, "BoneBaseName");
                Style = TableFile.Text(cells, "BattleStyle") == "Range" ? BattleStyle.Range : BattleStyle.Melee;
            }

            public readonly Dictionary<string, string> Cells;
            public readonly string Name;
            public readonly string Tag;
            public readonly string Role;
            public readonly string BoneBaseName;
            public readonly BattleStyle Style;

            public int Int(string column) { return TableFile.Int(Cells, column); }
            public float Float(string column) { return TableFile.Float(Cells, column); }
            public string Text(string column) { return TableFile.Text(Cells, column); }
            public string[] List(string column) { return TableFile.List(Cells, column); }
        }

        private static Dictionary<string, Row> s_rows;
        private static Dictionary<string, Dictionary<string, string>> s_states;

        public static IEnumerable<Row> Rows
        {
            get { Load(); return s_rows.Values; }
        }

        /// <summary>The row of that name, or null (logged).</summary>
        public static Row Get(string name)
        {
            Load();
            Row row;
            s_rows.TryGetValue(name, out row);
            Log.Error(null != row, "CharacterTable : {0} 존재하지 않아요.", name);
            return row;
        }

        /// <summary>
        /// The script class name that plays a state ("Action" or "AI" kind) for a role; a state the
        /// role does not map is its own script name.
        /// </summary>
        public static string StateScript(string role, string kind, string state)
        {
            string script = Cell(role, kind, state, "Script");
            return "" == script ? state : script;
        }

        /// <summary>The action state "Finish" leads to from that state of a role: its row's Next, or "Idle".</summary>
        public static string NextState(string role, string state)
        {
            string next = Cell(role, "Action", state, "Next");
            return "" == next ? "Idle" : next;
        }

        /// <summary>A cell of the role row of that state, or "" when the role does not map it.</summary>
        private static string Cell(string role, string kind, string state, string column)
        {
            Load();
            Dictionary<string, string> row;
            return s_states.TryGetValue(role + "/" + kind + "/" + state, out row) ? TableFile.Text(row, column) : "";
        }

        private static void Load()
        {
            if (null != s_rows)
                return;
            s_rows = new Dictionary<string, Row>();
            foreach (Dictionary<string, string> cells in TableFile.Load("characters.tsv"))
            {
                Row row = new Row(cells);
                s_rows[row.Name] = row;
            }
            s_states = new Dictionary<string, Dictionary<string, string>>();
            foreach (Dictionary<string, string> cells in TableFile.Load("roles.tsv"))
                s_states[TableFile.Text(cells, "Role") + "/" + TableFile.Text(cells, "Kind") + "/" + TableFile.Text(cells, "State")] = cells;
        }
    }
}
