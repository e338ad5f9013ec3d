// Stand-in for the maker's shared library Common.Log: writes log lines to standard error.
using System;

namespace Common.Log
{
    /// <summary>
    /// Severity of a log line.
    /// </summary>
    public enum ErrLevel
    {
        Low,
    }

    /// <summary>
    /// Writes one line a call: level, source and message.
    /// </summary>
    public static class LogHelper
    {
        public static void WriteLog(string source, string message, ErrLevel level)
        {
            Console.Error.WriteLine(level + " " + source + ": " + message);
        }
    }
}
