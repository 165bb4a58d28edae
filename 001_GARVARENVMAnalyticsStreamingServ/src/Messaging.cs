/*
 * Defines immutable message objects that carry events and commands between parts of the streaming
 * server: management connections and commands, receiver connect, disconnect, error and data
 * events, timer ticks, and text commands. Each subclass sets every property once in its
 * constructor and exposes only getters. MsgType, stored in the base, is the one member they all
 * share. Code that holds a MsgBase reads it, or tests the runtime type, before casting to reach a
 * subclass's fields.
 */
using GARVAREN.VM.Messaging.Commands;
using GARVAREN.VM.MetaData.Stream;
using System;
using System.Net;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Base of every message; its MessageType is fixed at construction and cannot change afterward.
    /// </summary>
    public class MsgBase
    {
        public MessageType MsgType { get; }

        public MsgBase(MessageType msgType)
        {
            MsgType = msgType;
        }
    }
    /// <summary>
    /// Message to send commands to NewTermStreaming
    /// </summary>
    internal class NettermMsg : MsgBase
    {
        public string Command { get; }
        public string[] Value { get; }

        /// <summary>
        /// Unlike most subclasses, where the caller passes the type in, the type here is always
        /// NettermCommand. The array is stored by reference, so later changes the caller makes to
        /// it show through Value.
        /// </summary>
        public NettermMsg(string command, string[] value)
            : base(MessageType.NettermCommand)
        {
            Command = command;
            Value = value;
        }
    }

    /// <summary>
    /// Management connection message class used by the messages
    /// MessageType.ManagementServerConnection
    /// MessageType.ManagementServerConnectionFailed
    /// MessageType.ManagementServerConnectionClosed
    /// </summary>
    internal class ManagementConnectionMsg : MsgBase
    {
        public uint ManagementUID { get; }

        /// <summary>
        /// Takes the type from the caller, so one class can stand for several management events
        /// that need only the management UID.
        /// </summary>
        public ManagementConnectionMsg(MessageType messType, uint managementUID) : base(messType)
        {
            ManagementUID = managementUID;
        }
    }

    /// <summary>
    /// Management command message class used by the message
    /// MessageType.ManagementCommand
    /// </summary>
    internal class ManagementCommandMsg : MsgBase
    {
        public XmlCommand Command { get; }
        public uint ManagementUID { get; }

        public ManagementCommandMsg(MessageType messType, XmlCommand command, uint managementUID) : base(messType)
        {
            Command = command;
            ManagementUID = managementUID;
        }
    }

    /// <summary>
    /// Receiver class used by the receiver messages
    /// </summary>
    internal class ReceiverConnectionMsg : MsgBase
    {
        public Receiver Receiver { get; }
        public IPAddress RemoteIP { get; }
        public int RemotePort { get; }

        public ReceiverConnectionMsg(Receiver sender, MessageType messType, IPAddress remoteIP, int remotePort) : base(messType)
        {
            Receiver = sender;
            RemoteIP = remoteIP;
            RemotePort = remotePort;
        }
    }

    /// <summary>
    /// Receiver disconnection class used by the receiver messages
    /// </summary>
    internal class ReceiverDisconnectionMsg : MsgBase
    {
        public Receiver Receiver { get; }
        public IPAddress RemoteIP { get; }
        public int RemotePort { get; }

        /// <summary>
        /// Has the same fields as ReceiverConnectionMsg but is a separate class, so a type test
        /// alone can tell a disconnection from a connection.
        /// </summary>
        public ReceiverDisconnectionMsg(Receiver sender, MessageType messType, IPAddress remoteIP, int remotePort) : base(messType)
        {
            Receiver = sender;
            RemoteIP = remoteIP;
            RemotePort = remotePort;
        }
    }

    /// <summary>
    /// Receiver error message class used by the receiver messages
    /// </summary>
    internal class ReceiverErrorMsg : MsgBase
    {
        public Receiver Receiver { get; }
        public MetaDataReceiverError Error { get; }
        public Exception Ex { get; }

        public ReceiverErrorMsg(Receiver sender, MessageType messType, MetaDataReceiverError error, Exception ex) : base(messType)
        {
            Receiver = sender;
            Error = error;
            Ex = ex;
        }
    }

    /// <summary>
    /// Receiver data received message class.
    /// </summary>
    internal class ReceiverDataReceivedMsg : MsgBase
    {
        public Receiver Sender { get; }
        public uint CameraUID { get; }
        public int DataType { get; }
        public byte[] MetaData { get; }

        /// <summary>
        /// Here the sender is exposed as Sender, not Receiver as in the other receiver messages.
        /// The byte array is kept by reference, not copied, so later writes to that buffer would
        /// show in MetaData.
        /// </summary>
        public ReceiverDataReceivedMsg(Receiver sender, MessageType messType, uint cameraUID, int dataType, byte[] data) : base(messType)
        {
            Sender = sender;
            CameraUID = cameraUID;
            DataType = dataType;
            MetaData = data;
        }
    }

    /// <summary>
    /// Timer message class used by the receiver messages
    /// </summary>
    internal class TimerMessageMsg : MsgBase
    {
        public object Sender { get; }
        public TimerMessageCommand TimerCommand { get; }
        public DateTime StartTime { get; }

        /// <summary>
        /// Always tagged TimerServerMessage. StartTime is stored as given, so whether it is local
        /// or UTC depends on the caller.
        /// </summary>
        public TimerMessageMsg(object sender, TimerMessageCommand timerCommand, DateTime startTime) : base(MessageType.TimerServerMessage)
        {
            Sender = sender;
            TimerCommand = timerCommand;
            StartTime = startTime;
        }
    }
}
