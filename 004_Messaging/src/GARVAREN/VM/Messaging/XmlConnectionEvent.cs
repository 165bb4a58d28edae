using System;

namespace GARVAREN.VM.Messaging
{
    //
    // Events
    //
    public enum XmlConnectionEvent
    {
        /// <summary>
        /// Invalid
        /// </summary>
        Invalid,

        /// <summary>
        /// Generic Error.
        /// </summary>
        Error,

        /// <summary>
        /// Serialization format not valid.
        /// </summary>
        InvalidVersion,

        /// <summary>
        /// Connection was refused.
        /// </summary>
        ConnectionRefused,

        /// <summary>
        /// Operation timed out...
        /// </summary>
        SendTimeout,

        /// <summary>
        /// Server was started.
        /// </summary>
        Started,

        /// <summary>
        /// Client connection in progress..
        /// </summary>
        Connecting,

        /// <summary>
        /// Successfully connected.
        /// </summary>
        Connected,

        /// <summary>
        /// XmlCommand was sent successfully.
        /// </summary>
        MessageSent,

        /// <summary>
        /// XmlCommand was successfully received.
        /// </summary>
        MessageReceived,

        /// <summary>
        /// Connection was closed by either side.
        /// </summary>
        Disconnected,

        /// <summary>
        /// Send a custom message back to the user interface.
        /// </summary>
        DebugMessage,

        /// <summary>
        /// A fatal error occured!
        /// </summary>
        FatalError,

        /// <summary>
        /// An error occured establishing a SSL connection.
        /// </summary>
        SSLError,

        /// <summary>
        /// No event set yet.
        /// </summary>
        Unknown,

        /// <summary>
        /// A client's stream failed; the message was not sent or received.
        /// </summary>
        MessageNotSent,

        /// <summary>
        /// Server could not accept further connections.
        /// </summary>
        AcceptFailed,

        /// <summary>
        /// SSL authentication with a client failed.
        /// </summary>
        SslAuthenticationFailed
    }

    //
    // Delegate void XmlConnectionEventHandler(object sender, XmlConnectionEventArgs e);
    //
    public delegate void XmlConnectionEventHandler(object sender, XmlConnectionEventArgs e);
}
