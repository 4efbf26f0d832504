using System;
using System.Collections.Generic;

namespace SharedEngine
{
    /// <summary>
    /// The engine's log: messages go to the console and stay in Lines, where the host can read them back.
    /// </summary>
    public class Log
    {
        public static readonly List<string> Lines = new List<string>();

        /// <summary>Logs an error when the condition is false.</summary>
        public static void Error(bool condition, string format, params object[] args)
        {
            if (condition)
                return;
            Write("Error: " + string.Format(format, args));
        }

        public static void Info(string format, params object[] args)
        {
            Write(string.Format(format, args));
        }

        private static void Write(string line)
        {
            Lines.Add(line);
            Console.Error.WriteLine(line);
        }
    }
}
