// Stand-in for a camera analytics module's metadata stream: command line of the CameraStream
// program. CameraStream.exe <port> <user> <password> <scene file> [basic|digest]
using System;
using System.IO;
using System.Threading;

namespace CameraStream
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4 || (args.Length > 4 && args[4] != "basic" && args[4] != "digest"))
            {
                Console.Error.WriteLine("usage: CameraStream.exe <port> <user> <password> <scene file> [basic|digest]");
                return 2;
            }
            string scene = Path.GetFullPath(args[3]);
            // Parsed once here so a broken scene file is reported before anyone connects.
            Scene.Load(scene);
            var server = new CameraStreamServer(int.Parse(args[0]), args[1], args[2], scene, args.Length > 4 && args[4] == "digest");
            server.Start();
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
