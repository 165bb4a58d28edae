using System.Diagnostics;

namespace LorviNex
{
    /// <summary>
    /// Writes the plug-in's log lines to the trace listeners the host sets up. Arguments are put
    /// into the text's placeholders; where it has none they are added after it.
    /// </summary>
    internal static class Logger
    {
        public static void Debug(string format, params object[] args)
        {
            Trace.WriteLine(Format(format, args), "LorviNex");
        }

        public static void Error(string message)
        {
            Trace.TraceError("LorviNex: " + message);
        }

        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
                return format;
            try
            {
                if (format.Contains("{0"))
                    return string.Format(format, args);
            }
            catch (System.FormatException)
            {
            }
            return format + " " + string.Join(" ", args);
        }
    }
}
