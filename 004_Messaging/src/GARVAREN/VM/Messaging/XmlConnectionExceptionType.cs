using System;

namespace GARVAREN.VM.Messaging
{
    //
    // Exceptions
    //
    public enum XmlConnectionExceptionType
    {
        /// <summary>
        /// Invalid
        /// </summary>
        Invalid,

        /// <summary>
        /// Server failed to start.
        /// </summary>
        ServerStartFailed,

        /// <summary>
        /// Client failed to connect.
        /// </summary>
        ClientConnectFailed,

        /// <summary>
        /// Failed to send.
        /// </summary>
        SendFailed,

        /// <summary>
        /// Server failed to stop
        /// </summary>
        ServerStopFailed,

        /// <summary>
        /// Client failed to disconnect.
        /// </summary>
        ClientDisconnectFailed,

        /// <summary>
        /// Action only valid after connection established.
        /// </summary>
        HostNotConnected,

        /// <summary>
        /// No type set.
        /// </summary>
        UnknownError
    }
}
