using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Message handed from an external subsystem. It uses get-only auto-properties, so the
    /// compiler-generated backing fields, not the properties, carry the data in serialization.
    /// </summary>
    [Serializable]
    public class MC_ReceiveSubsystemMessage : XmlCommand
    {
        /// <summary>
        /// Because the backing fields are compiler-generated, changing one of these properties to
        /// an explicit field renames it and changes the serialized form.
        /// </summary>
        [SoapIgnore]
        public uint MessageID { get; }

        [SoapIgnore]
        public uint RemoteMessageType { get; }
        /// <summary>
        /// MessageString is stored as given and may be null or empty. No length limit applies here.
        /// </summary>
        [SoapIgnore]
        public string MessageString { get; }
        [SoapIgnore]
        public uint ReceiverUID { get; }
        [SoapIgnore]
        public uint ReceiverTypeSub { get; }
        /// <summary>
        /// Nachrichten Übergabe vom externen Modul an die ARC
        /// </summary>
        /// <param name="messageID">Message-ID</param>
        /// <param name="remoteMessageType">Wer schickt die Nachricht</param>
        /// <param name="messageString">Der NAchrichtentext</param>
        /// <param name="receiverUID">uint Key bzw. UID der Einheit</param>
        /// <param name="receiverTypeSub">Übergelagerte Typenzuordnung (Geräte Typen)</param>
        public MC_ReceiveSubsystemMessage(uint messageID, uint remoteMessageType, string messageString, uint receiverUID,
            uint receiverTypeSub) :
            base(XmlCommandID.MC_ReceiveSubsystemMessage)
        {
            // The constructor is the only place these get-only properties can be set.
            MessageID = messageID;
            RemoteMessageType = remoteMessageType;
            MessageString = messageString;
            ReceiverUID = receiverUID;
            ReceiverTypeSub = receiverTypeSub;
        }
    }
}
