// Stand-in for the video management host's SDK (VideoOS.Platform.Messaging): selects messages by id.
namespace VideoOS.Platform.Messaging
{
    public class MessageIdFilter
    {
        public MessageIdFilter(string messageId)
        {
            MessageId = messageId;
        }

        public string MessageId { get; private set; }
    }
}
