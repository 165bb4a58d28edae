/*
 * Entry point that runs the server either as a Windows service or, with a debug switch, as a
 * console process that starts it, waits for the Q key and then stops it.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Only the first argument is checked, and only the exact strings /d or -d select
            // console mode; any other argument runs the service.
            if (args.Length > 0 && (args[0] == "/d" || args[0] == "-d"))
            {
                AnalyticsStreamingServer _mainprg = new AnalyticsStreamingServer();
                // Routes Debug output to the console, with auto-flush so each line appears at
                // once.
                Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
                Debug.AutoFlush = true;
                try
                {
                    _mainprg.Start();
                }
                catch (Exception e)
                {
                    // After a start failure the method returns without calling Stop.
                    Console.WriteLine("Start failed.\n" + "Error description:\t" + e.Message + "\nEnding programm");
                    return;
                }

                Console.WriteLine("-------------------------------------------------------------------------");
                Console.WriteLine("Test started, press Q to terminate");
                Console.WriteLine("-------------------------------------------------------------------------");

                while (true)
                {
                    // KeyAvailable is polled so the loop never blocks in ReadKey; the 100 ms sleep
                    // keeps the poll from spinning a CPU core.
                    if (Console.KeyAvailable)
                    {
                        ConsoleKeyInfo cki = Console.ReadKey();
                        if (cki.Key == ConsoleKey.Q)
                            break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                _mainprg.Stop(false);
                Console.WriteLine("\nFinish\n");
            }
            else
            {
                // Run this as a console application with command line switch -d or /d
                ServiceBase[] ServicesToRun;

                ServicesToRun = new ServiceBase[] { new AnalyticsStreamingServerService() };

                // Blocks until the service control manager stops the service.
                ServiceBase.Run(ServicesToRun);
            }
        }
    }
}
