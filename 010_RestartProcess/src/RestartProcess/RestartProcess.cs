/*
 * Parses command-line tokens into a settings object, then uses it to optionally kill one process,
 * wait, and start a program with the remaining tokens as its arguments. ParseCommandLine builds a
 * RestartProcessArgs, which RestartProcess stores and reads only in Restart. Restart kills before
 * it sleeps, so the delay applies only to the launch. QuoteArgument re-quotes each argument string
 * so the started program receives the same tokens that were parsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace RestartProcess
{
    /// <summary>
    /// Chooses whether the started program runs normally or with an elevation request.
    /// </summary>
    public enum ProcessStartMode
    {
        User,
        Admin
    }

    public class RestartProcess
    {
        private RestartProcessArgs args;

        public RestartProcess(RestartProcessArgs args)
        {
            this.args = args;
        }

        /// <summary>
        /// Runs its steps in a fixed order: kill, build the start info, sleep, start. A ProcessID
        /// of 0 means no kill; if no process has the given ID, GetProcessById throws and nothing is
        /// started.
        /// </summary>
        public void Restart()
        {
            if (args.ProcessID != 0)
                Process.GetProcessById(args.ProcessID).Kill();

            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = args.ExecutablePath;
            // Arguments are quoted where needed and joined with single spaces, so an argument
            // containing spaces stays one argument.
            if (args.Arguments.Count > 0)
            {
                info.Arguments = string.Join(" ", args.Arguments.Select(QuoteArgument).ToArray());
            }
            // The runas verb asks Windows to start the program elevated.
            if (args.StartMode == ProcessStartMode.Admin)
            {
                info.Verb = "runas";
            }

            // Sleeping after the kill is why the delay never postpones the kill; a zero delay
            // returns at once.
            Thread.Sleep(args.Delay);
            Process.Start(info);
        }

        /// <summary>
        /// Quotes one argument under the Windows command-line rules, where backslashes are literal
        /// unless they precede a double quote. A run of n backslashes before a quote becomes 2n+1,
        /// and a run at the end becomes 2n before the closing quote. For example, say "hi" becomes
        /// "say \"hi\"".
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            // Non-empty arguments without a space, tab or quote pass through unchanged. An empty
            // argument falls through and becomes a pair of quotes, so it is not dropped.
            if (arg.Length > 0 && arg.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
                return arg;
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg)
            {
                // Backslashes are counted rather than written, because how many to emit depends on
                // the character that follows them.
                if (c == '\\') { backslashes++; continue; }
                if (c == '"') sb.Append('\\', backslashes * 2 + 1);
                else sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so they do not escape the closing quote; C:\my dir\
            // becomes "C:\my dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }

    /// <summary>
    /// Bundle of launch settings with private setters. The Arguments list is the instance passed
    /// in, stored without copying.
    /// </summary>
    public class RestartProcessArgs
    {
        public string ExecutablePath { get; private set; }
        public int ProcessID { get; private set; }
        public ProcessStartMode StartMode { get; private set; }
        public TimeSpan Delay { get; private set; }
        public List<string> Arguments { get; private set; }

        public RestartProcessArgs(string executablePath) : this(executablePath, 0, ProcessStartMode.User, TimeSpan.Zero, new List<string>()) { }

        public RestartProcessArgs(string executablePath, List<string> extraArguments) : this(executablePath, 0, ProcessStartMode.User, TimeSpan.Zero, extraArguments) { }

        public RestartProcessArgs(string executablePath, int processId, ProcessStartMode startMode, TimeSpan delay, List<string> extraArguments)
        {
            this.ExecutablePath = executablePath;
            this.ProcessID = processId;
            this.StartMode = startMode;
            this.Delay = delay;
            this.Arguments = extraArguments;

            // Strips leading and trailing single quotes, then double quotes, from the path, so
            // 'C:\App.exe' becomes C:\App.exe.
            foreach (char singleQuote in new char[] { '\'', '"' })
            {
                ExecutablePath = ExecutablePath.TrimStart(singleQuote).TrimEnd(singleQuote);
            }
        }

        public RestartProcessArgs(string name, int processId, ProcessStartMode startMode, TimeSpan delay)
            : this(name, processId, startMode, delay, new List<string>())
        { }


        public static string Usage(string programName)
        {
            return string.Format(
                "usage: {0} [-h] [--mode=MODE] [--kill=PID] [--delay=DELAY] PROGRAM [ARGUMENT [ARGUMENT ...]]",
                programName);
        }

        public static string Help()
        {
            return string.Join(
                "\n",
                "",
                "(Re)start a process with some delay after killing another process.",
                "",
                "positional arguments:",
                @"  PROGRAM   Executable name to start (e.g. C:\Windows\System32\Notepad.exe)",
                @"  ARGUMENT  Argument to be passed to PROGRAM",
                "",
                "optional arguments:",
                "  -h                show this help message and exit.",
                "  --mode=MODE       run the process with elevated privileges or not",
                "                    MODE is `user' or `admin'",
                "  --kill=PID        kill with the process with PID before starting",
                "                    starting PROGRAM.",
                "  --delay=SECONDS   delay the launch of PROGRAM with SECONDS.",
                "                    Note: this parameter does not delay the killing,",
                "                          which is always immediate.");
        }

        /// <summary>
        /// Sorts each token by prefix: tokens starting with -- must be key=value options, and
        /// everything else is positional. Options may appear anywhere, even after PROGRAM, and a
        /// repeated key keeps its last value.
        /// </summary>
        public static RestartProcessArgs ParseCommandLine(string[] args)
        {
            Dictionary<string, string> opt = new Dictionary<string, string>();   // optional params from args
            List<string> free = new List<string>();   // free params (non-optional)

            foreach (string arg in args)
            {
                if (arg.StartsWith("--"))
                {
                    // All leading dashes are removed before splitting, so ---delay=5 acts like
                    // --delay=5. Tokens such as --kill or --a=b=c give a split length other than 2
                    // and are rejected.
                    string[] split = arg.TrimStart('-').ToString().Split('=');
                    if (split.Length != 2)
                    {
                        throw new ArgumentException(string.Format("Invalid syntax: '{0}'.", arg));
                    }
                    // Keys and values are lower-cased, so --MODE=Admin is read as mode=admin.
                    opt[split[0].ToLower()] = split[1].ToLower();
                }
                else
                {
                    free.Add(arg);
                }
            }

            if (free.Count < 1)
            {
                throw new ArgumentException("Too few arguments.");
            }

            // The first positional token is the program; the rest keep their order as its
            // arguments.
            string executablePath = free[0];

            List<string> extraArguments = new List<string>();
            for (int i = 1; i < free.Count; i++)
            {
                extraArguments.Add(free[i]);
            }

            // defaults:
            int processId = 0;
            TimeSpan delay = TimeSpan.Zero;
            ProcessStartMode startMode = ProcessStartMode.User;

            // Each recognised key is removed after use, so whatever remains afterwards is unknown.
            if (opt.ContainsKey("kill"))
            {
                processId = parseInt(opt["kill"]);
                opt.Remove("kill");
            }

            if (opt.ContainsKey("mode"))
            {
                startMode = parseMode(opt["mode"]);
                opt.Remove("mode");
            }

            if (opt.ContainsKey("delay"))
            {
                // Delay is in whole seconds; --delay=5 gives a five-second TimeSpan.
                delay = TimeSpan.FromSeconds(parseInt(opt["delay"]));
                opt.Remove("delay");
            }

            // If any key is left over, parsing fails on the first one the loop reaches.
            foreach (KeyValuePair<string, string> entry in opt)
            {
                throw new ArgumentException(string.Format("Unrecognized argument: {0}", entry.Key));
            }

            return new RestartProcessArgs(
                               executablePath,
                               processId,
                               startMode,
                               delay,
                               extraArguments);
        }

        private static int parseInt(string arg)
        {
            int result;
            // Rejects non-numeric text and values outside the int range.
            if (!int.TryParse(arg, out result))
            {
                throw new ArgumentException(string.Format("Invalid int value: '{0}'", arg));
            }
            return result;
        }

        private static ProcessStartMode parseMode(string arg)
        {
            ProcessStartMode result;

            switch (arg.ToLower())
            {
                case "user": result = ProcessStartMode.User; break;
                case "admin": result = ProcessStartMode.Admin; break;
                default: throw new ArgumentException(string.Format("Invalid MODE parameter: '{0}'", arg));
            }

            return result;
        }
    }
}
