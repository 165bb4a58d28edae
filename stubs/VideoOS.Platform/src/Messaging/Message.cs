// Stand-in for the video management host's SDK (VideoOS.Platform.Messaging): a message on the
// environment's message bus.
namespace VideoOS.Platform.Messaging
{
    public class Message
    {
        public Message(string messageId)
        {
            MessageId = messageId;
        }

        public Message(string messageId, object data)
        {
            MessageId = messageId;
            Data = data;
        }

        public string MessageId { get; set; }
        public object Data { get; set; }
        public FQID RelatedFQID { get; set; }
    }
}
