// Stand-in for the video management host's SDK (VideoOS.Platform.Messaging): a message handler.
namespace VideoOS.Platform.Messaging
{
    public delegate object MessageReceiver(Message message, FQID destination, FQID sender);
}
