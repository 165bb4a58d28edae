// Stand-in for the management server and device server (see the README's stand-ins):
//   mono ManagementServer.exe [input.txt]
// reads its input (StandInInput.cs describes the lines), listens on 127.0.0.1, then takes
// operator commands from stdin (ManagementStandIn.Execute) until "quit" or the end of input.
using System;
using System.IO;

namespace ManagementServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInInput input = args.Length > 0 ? StandInInput.Read(new StreamReader(args[0])) : new StandInInput();
            if (input.Port == 0)
                input.Port = ManagementStandIn.FreePort();
            using (ManagementStandIn server = new ManagementStandIn(input))
            {
                server.Start();
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    try
                    {
                        string answer = server.Execute(line);
                        if (answer != null)
                            Console.WriteLine(answer);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: {0}", ex.Message);
                    }
                }
            }
            return 0;
        }
    }
}
