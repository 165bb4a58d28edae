/*
 * Writes formatted error or information entries to the Windows event log under one fixed source
 * name, registering that source in the Application log the first time it is missing.
 */
namespace RestartProcess
{
    public static class WindowsEventLog
    {
        private const string logSource = "RestartProcess";

        /// <summary>
        /// The format string uses string.Format placeholders, which are filled from args.
        /// </summary>
        public static void Error(string format, params object[] args)
        {
            createSourceUnlessExists();
            System.Diagnostics.EventLog.WriteEntry(logSource, string.Format(format, args),
                System.Diagnostics.EventLogEntryType.Error);
        }

        public static void Info(string format, params object[] args)
        {
            createSourceUnlessExists();
            System.Diagnostics.EventLog.WriteEntry(logSource, string.Format(format, args),
                System.Diagnostics.EventLogEntryType.Information);
        }

        /// <summary>
        /// Called before every write, because WriteEntry needs the source to be registered.
        /// </summary>
        private static void createSourceUnlessExists()
        {
            if (!System.Diagnostics.EventLog.SourceExists(logSource))
            {
                System.Diagnostics.EventLog.CreateEventSource(logSource, "Application");
            }
        }
    }
}
