// Stand-in for the management server (see the README's stand-ins): listens on 127.0.0.1 with the
// project's XmlServerConnection, hands out a salt, checks the user's salted SHA-256 password,
// answers the configuration request with the VMSystem built from its input, prints each AM_
// command it receives, passes AM_StreamingCommand to the device server, and sends watchdogs,
// alerts, a new time and new configurations when told.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;

namespace ManagementServerStandIn
{
    public class ManagementStandIn : IDisposable
    {
        private readonly object sync = new object();
        private XmlServerConnection connection;
        private string salt;
        private bool loggedIn;
        private int configVersion;
        private bool disposed;

        public StandInInput Input { get; }
        public DeviceServer DeviceServer { get; }

        /// <summary>
        /// Every command received, in order.
        /// </summary>
        public List<XmlCommand> ReceivedCommands { get; } = new List<XmlCommand>();

        public ManagementStandIn(StandInInput input)
        {
            Input = input;
            DeviceServer = new DeviceServer(input);
        }

        public bool LoggedIn
        {
            get { lock (sync) { return loggedIn; } }
        }

        /// <summary>
        /// Listens for the streaming server. The connection takes one client; after it leaves, a
        /// new one is listened for.
        /// </summary>
        public void Start()
        {
            lock (sync)
            {
                if (disposed)
                    return;
                loggedIn = false;
                connection = new XmlServerConnection("127.0.0.1", Input.Port, false, System.Security.Authentication.SslProtocols.None, false, null, 1);
                connection.ConnectionEvent += Connection_ConnectionEvent;
                connection.Start();
            }
        }

        /// <summary>
        /// Listens again once the port is free.
        /// </summary>
        private void Restart()
        {
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    Start();
                    return;
                }
                catch (XmlConnectionException)
                {
                    Thread.Sleep(200);
                }
            }
            Console.WriteLine("management: cannot listen on 127.0.0.1:{0} again", Input.Port);
        }

        private void Connection_ConnectionEvent(object sender, XmlConnectionEventArgs e)
        {
            switch (e.EventID)
            {
                case XmlConnectionEvent.Started:
                    Console.WriteLine("management: listening on 127.0.0.1:{0}", Input.Port);
                    break;
                case XmlConnectionEvent.Connected:
                    Console.WriteLine("management: {0}", e.Message);
                    break;
                case XmlConnectionEvent.MessageReceived:
                    if (e.Command != null)
                        OnCommand(e.Command);
                    break;
                case XmlConnectionEvent.Disconnected:
                case XmlConnectionEvent.Error:
                    lock (sync)
                    {
                        // Several events can report the same loss; only the current connection restarts.
                        if (sender != connection)
                            return;
                        Console.WriteLine("management: client disconnected");
                        connection.ConnectionEvent -= Connection_ConnectionEvent;
                        XmlServerConnection old = connection;
                        connection = null;
                        ThreadPool.QueueUserWorkItem(delegate { old.Dispose(); Restart(); });
                    }
                    break;
            }
        }

        private void OnCommand(XmlCommand command)
        {
            Console.WriteLine("management: received {0}", Describe(command));
            switch (command.ID)
            {
                case XmlCommandID.AM_RequestSalt:
                    byte[] saltBytes = new byte[16];
                    using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
                        rnd.GetBytes(saltBytes);
                    lock (sync)
                        salt = Convert.ToBase64String(saltBytes);
                    Send(new MA_ReplySalt(salt));
                    break;
                case XmlCommandID.AM_UserRegistration:
                    AM_UserRegistration reg = (AM_UserRegistration)command;
                    bool accepted = reg.UserName == Input.UserName && salt != null && reg.Password == HashedPassword(Input.Password, salt);
                    lock (sync)
                        loggedIn = accepted;
                    Console.WriteLine("management: user {0} {1}", reg.UserName, accepted ? "accepted" : "refused");
                    Send(accepted ? (XmlCommand)new MA_UserAccepted(1) : new MA_UserRefused(1));
                    break;
                case XmlCommandID.AM_RequestXMLConfig:
                    if (!LoggedIn)
                    {
                        Console.WriteLine("management: not logged in, no configuration");
                        break;
                    }
                    AM_RequestXMLConfig req = (AM_RequestXMLConfig)command;
                    SendConfiguration(req.ControllID, req.ControllInstance);
                    break;
                case XmlCommandID.AM_StreamingCommand:
                    if (LoggedIn)
                        DeviceServer.StreamingCommand((AM_StreamingCommand)command);
                    break;
            }
            lock (ReceivedCommands)
                ReceivedCommands.Add(command);
        }

        /// <summary>
        /// Base64 of SHA-256(UTF-8 password, salt bytes) followed by the salt bytes.
        /// </summary>
        public static string HashedPassword(string password, string salt)
        {
            if (string.IsNullOrEmpty(password))
                return string.Empty;
            byte[] saltBytes = Convert.FromBase64String(salt);
            byte[] pass = Encoding.UTF8.GetBytes(password);
            byte[] hash;
            using (SHA256Managed sha = new SHA256Managed())
                hash = sha.ComputeHash(pass.Concat(saltBytes).ToArray());
            return Convert.ToBase64String(hash.Concat(saltBytes).ToArray());
        }

        public void SendConfiguration(int controllID, int controllInstance)
        {
            Send(new MA_XMLConfiguration(controllID, controllInstance, Input.BuildXml(), Interlocked.Increment(ref configVersion)));
        }

        public bool Send(XmlCommand command)
        {
            XmlServerConnection c;
            lock (sync)
                c = connection;
            if (c == null || !c.Connected)
            {
                Console.WriteLine("management: no client, {0} not sent", command.ID);
                return false;
            }
            try
            {
                c.Send(command);
                Console.WriteLine("management: sent {0}", command.ID);
                return true;
            }
            catch (XmlConnectionException ex)
            {
                Console.WriteLine("management: send {0} failed: {1}", command.ID, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// One operator command (stdin): watchdog, time [utc], alert uid type [key [devicetype
        /// [module]]], clear uid type [key [devicetype]], activity uid on|off, newconfig, config,
        /// frame [uid], or an input line (param, camera, object, alarm, user, ...).
        /// </summary>
        public string Execute(string line)
        {
            string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return null;
            switch (w[0])
            {
                case "watchdog":
                    Send(new MA_WatchDog());
                    return null;
                case "time":
                    DateTime t = w.Length > 1 ? DateTime.Parse(w[1], null, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal) : DateTime.UtcNow;
                    Send(new MA_NewTime(t, true, false, 0, false));
                    return null;
                case "alert":
                    Send(new MA_InsertAlert(w.Length > 3 ? long.Parse(w[3]) : 1, DateTime.UtcNow, w.Length > 4 ? int.Parse(w[4]) : 1, uint.Parse(w[1]),
                        w.Length > 5 ? int.Parse(w[5]) : 0, 0, int.Parse(w[2]), 0, false, null, null));
                    return null;
                case "clear":
                    Send(new MA_ClearAlert(w.Length > 3 ? long.Parse(w[3]) : 1, DateTime.UtcNow, w.Length > 4 ? int.Parse(w[4]) : 1, uint.Parse(w[1]), int.Parse(w[2])));
                    return null;
                case "activity":
                    Send(new MA_ActivityStatus(uint.Parse(w[1]), w.Length > 2 && w[2] == "on"));
                    return null;
                case "newconfig":
                    Send(new MA_NewConfiguration(false));
                    return null;
                case "config":
                    SendConfiguration(1, 1);
                    return null;
                case "frame":
                    return string.Format("{0} frame(s) sent", DeviceServer.SendFrames(w.Length > 1 ? uint.Parse(w[1]) : 0));
            }
            return Input.Apply(line) ? null : "unknown command: " + w[0];
        }

        private static string Describe(XmlCommand command)
        {
            StringBuilder sb = new StringBuilder(command.ID.ToString());
            foreach (var p in command.GetType().GetProperties())
            {
                if (p.DeclaringType == typeof(XmlCommand) || p.GetIndexParameters().Length > 0)
                    continue;
                object v = p.GetValue(command, null);
                sb.AppendFormat(" {0}={1}", p.Name, p.Name == "Password" ? "****" : v);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
                if (connection != null)
                {
                    connection.ConnectionEvent -= Connection_ConnectionEvent;
                    connection.Dispose();
                    connection = null;
                }
            }
            DeviceServer.Dispose();
        }

        /// <summary>
        /// A free port on 127.0.0.1, for tests and for "port 0" in the input.
        /// </summary>
        public static ushort FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            ushort port = (ushort)((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
