/*
 * Message kinds passed between threads, and the MessageHandler delegate;
 * AnalyticsStreamingServer.OnMessage matches this delegate and is handed to the netterm server,
 * the management connection and SysConf.
 */
namespace GARVAREN.VM.AnalyticsStreamingServer
{
    using System;
    using System.IO.Ports;
    using System.Threading;

    [Serializable]
    public enum MessageType
    {
        None,
        TimerServerMessage,
        ManagementConnected,
        ManagementCommandReceived,
        ManagementDisconnected,
        ReceiverConnected,
        ReceiverDataReceived,
        ReceiverDisconnected,
        ReceiverError,
        DeviceServerDisconnected,
        NettermCommand
    }
    /// <summary>
    /// Thread communication message handler method
    /// </summary>
    /// <param name="stateInfo">Common message</param>
    public delegate void MessageHandler(object stateInfo);
}
