using System;
using System.Collections.Generic;
using System.IO;

namespace SharedEngine
{
    /// <summary>
    /// Reads a tab-separated table from the Data folder beside the assembly: the first line names the
    /// columns, '#' starts a comment line, and each row maps column names to cells.
    /// </summary>
    public static class TableFile
    {
        public static List<Dictionary<string, string>> Load(string fileName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Data", fileName);
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            string[] header = null;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                string[] cells = line.Split('\t');
                if (null == header)
                {
                    header = cells;
                    continue;
                }
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int i = 0; i < header.Length; ++i)
                    row[header[i].Trim()] = i < cells.Length ? cells[i].Trim() : "";
                rows.Add(row);
            }
            return rows;
        }

        public static int Int(Dictionary<string, string> row, string column)
        {
            string cell;
            int value;
            return row.TryGetValue(column, out cell) && int.TryParse(cell, out value) ? value : 0;
        }

        public static float Float(Dictionary<string, string> row, string column)
        {
            string cell;
            float value;
            return row.TryGetValue(column, out cell) && float.TryParse(cell, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0f;
        }

        /// <summary>A number written in a cell's part, such as one coordinate of "x,y,z".</summary>
        public static float Number(string text)
        {
            return float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string Text(Dictionary<string, string> row, string column)
        {
            string cell;
            return row.TryGetValue(column, out cell) ? cell : "";
        }

        /// <summary>A cell of script numbers, "Param=value;..." (Value8=300;Value22=4000), as a RedParam.</summary>
        public static RedParam Params(Dictionary<string, string> row, string column)
        {
            RedParam param = new RedParam();
            foreach (string entry in List(row, column))
            {
                string[] pair = entry.Split('=');
                param[(Param)Enum.Parse(typeof(Param), pair[0].Trim())] = int.Parse(pair[1]);
            }
            return param;
        }

        /// <summary>A cell holding a list separated by ';' (empty parts dropped).</summary>
        public static string[] List(Dictionary<string, string> row, string column)
        {
            return Text(row, column).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
