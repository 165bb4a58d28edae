using GARVAREN.VM.Messaging.Commands;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Log output of the service: every line goes to the trace listeners (the console in /d mode),
    /// to the log files under LogPath and to the clients of the netterm server. The netterm server
    /// is a text TCP service; each line a client sends is one command with space-separated values,
    /// handed to the message handler as a NettermMsg.
    /// </summary>
    public static class PrtServer
    {
        private static readonly object logLock = new object();
        private static readonly object clientLock = new object();
        private static readonly List<TcpClient> clients = new List<TcpClient>();
        private static TcpListener listener;
        private static MessageHandler msgHandler;

        /// <summary>
        /// Folder of the log files; while it is not set, lines reach only the trace listeners and
        /// the netterm clients.
        /// </summary>
        public static string LogPath { get; set; }
        /// <summary>
        /// Size in bytes up to which the base log file grows; it holds the start of the log.
        /// </summary>
        public static long BaseLogFileMaxSize { get; set; } = 10L * 1024L * 1024L;
        /// <summary>
        /// Size in bytes of the rolling log file that takes the lines once the base file is full;
        /// when full it becomes the .bak file and a new rolling file begins.
        /// </summary>
        public static long RollingLogFileMaxSize { get; set; } = 5L * 1024L * 1024L;

        public static string BaseLogFileName => Path.Combine(LogPath, AnalyticsStreamingServerConstants.svcName + ".log");
        public static string RollingLogFileName => Path.Combine(LogPath, AnalyticsStreamingServerConstants.svcName + "_rolling.log");

        public static void WriteInfo(string format, params object[] args)
        {
            Write(LogMsgSeverity.Information, format, args);
        }

        public static void WriteWarn(string format, params object[] args)
        {
            Write(LogMsgSeverity.Warning, format, args);
        }

        public static void WriteErr(string format, params object[] args)
        {
            Write(LogMsgSeverity.Error, format, args);
        }

        public static void WriteCritical(string format, params object[] args)
        {
            Write(LogMsgSeverity.Critical, format, args);
        }

        /// <summary>
        /// Writes the line to the log and to the Windows event log of the service.
        /// </summary>
        public static void WriteEventLog(string message, EventLogEntryType type)
        {
            Write(type == EventLogEntryType.Error ? LogMsgSeverity.Error :
                  type == EventLogEntryType.Warning ? LogMsgSeverity.Warning : LogMsgSeverity.Information, "{0}", message);
            try
            {
                System.Diagnostics.EventLog.WriteEntry(AnalyticsStreamingServerConstants.svcName, message, type);
            }
            catch (Exception ex)
            {
                Write(LogMsgSeverity.Warning, "WriteEventLog: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Logs a messaging command as its ID followed by its public properties.
        /// </summary>
        public static void PrintMessagingCmdInfo(string format, XmlCommand command)
        {
            if (command == null)
            {
                Write(LogMsgSeverity.Information, format, "null");
                return;
            }
            StringBuilder sb = new StringBuilder(command.ID.ToString());
            foreach (var property in command.GetType().GetProperties())
            {
                if (property.Name == "ID" || property.GetIndexParameters().Length > 0)
                    continue;
                sb.AppendFormat(" {0}:{1}", property.Name, property.GetValue(command, null));
            }
            Write(LogMsgSeverity.Information, format, sb.ToString());
        }

        /// <summary>
        /// Starts the netterm server on the port; a server already listening on it is kept.
        /// </summary>
        public static void Start(int port, MessageHandler handler)
        {
            lock (clientLock)
            {
                msgHandler = handler;
                if (listener != null)
                {
                    if (((IPEndPoint)listener.LocalEndpoint).Port == port)
                        return;
                    StopListener();
                }
                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                Thread acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "Netterm " + port };
                acceptThread.Start(listener);
            }
            WriteInfo("Netterm server listening on port {0}", port);
        }

        /// <summary>
        /// Closes the netterm server and its clients.
        /// </summary>
        public static void Stop()
        {
            lock (clientLock)
            {
                msgHandler = null;
                StopListener();
            }
        }

        private static void StopListener()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
            foreach (TcpClient client in clients)
                client.Close();
            clients.Clear();
        }

        private static void AcceptLoop(object state)
        {
            TcpListener tcpListener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = tcpListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }
                lock (clientLock)
                    clients.Add(client);
                WriteInfo("Netterm client {0} connected", client.Client.RemoteEndPoint);
                Thread readThread = new Thread(ReadLoop) { IsBackground = true, Name = "Netterm client" };
                readThread.Start(client);
            }
        }

        private static void ReadLoop(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (words.Length == 0)
                            continue;
                        string[] values = null;
                        if (words.Length > 1)
                        {
                            values = new string[words.Length - 1];
                            Array.Copy(words, 1, values, 0, values.Length);
                        }
                        MessageHandler handler = msgHandler;
                        if (handler != null)
                            handler(new NettermMsg(words[0], values));
                    }
                }
            }
            catch (Exception)
            {
                // the client went away or the server was stopped
            }
            lock (clientLock)
                clients.Remove(client);
            client.Close();
        }

        private static void Write(LogMsgSeverity severity, string format, params object[] args)
        {
            string text;
            try
            {
                text = args == null || args.Length == 0 ? format : string.Format(format, args);
            }
            catch (FormatException)
            {
                text = format;
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1,-11} {2}", DateTime.Now, severity, text);

            Trace.WriteLine(line);
            WriteFile(line);
            WriteClients(line);
        }

        private static void WriteFile(string line)
        {
            if (string.IsNullOrEmpty(LogPath))
                return;
            lock (logLock)
            {
                try
                {
                    Directory.CreateDirectory(LogPath);
                    string fileName = BaseLogFileName;
                    if (File.Exists(fileName) && new FileInfo(fileName).Length >= BaseLogFileMaxSize)
                    {
                        fileName = RollingLogFileName;
                        if (File.Exists(fileName) && new FileInfo(fileName).Length >= RollingLogFileMaxSize)
                        {
                            string backup = Path.ChangeExtension(fileName, ".bak");
                            File.Delete(backup);
                            File.Move(fileName, backup);
                        }
                    }
                    File.AppendAllText(fileName, line + "\r\n");
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("PrtServer: log file not written: " + ex.Message);
                }
            }
        }

        private static void WriteClients(string line)
        {
            TcpClient[] targets;
            lock (clientLock)
            {
                if (clients.Count == 0)
                    return;
                targets = clients.ToArray();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
            foreach (TcpClient client in targets)
            {
                try
                {
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    lock (clientLock)
                        clients.Remove(client);
                    client.Close();
                }
            }
        }
    }
}
