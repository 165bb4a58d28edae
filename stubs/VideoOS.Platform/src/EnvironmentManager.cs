// Stand-in for the video management host's SDK (VideoOS.Platform): the environment's message
// bus. Receivers registered with a filter get each sent message whose id matches; every sent
// message is also kept in SentMessages, where an example or a test can read it.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform
{
    public class EnvironmentManager
    {
        /// <summary>
        /// Null until the environment is initialized (VideoOS.Platform.SDK.Environment.Initialize).
        /// </summary>
        public static EnvironmentManager Instance { get; internal set; }

        private readonly object _lock = new object();
        private readonly List<Tuple<MessageReceiver, MessageIdFilter>> _receivers = new List<Tuple<MessageReceiver, MessageIdFilter>>();

        public List<Message> SentMessages { get; } = new List<Message>();

        public List<Exception> ShownExceptions { get; } = new List<Exception>();

        public object RegisterReceiver(MessageReceiver receiver, MessageIdFilter filter)
        {
            var registration = Tuple.Create(receiver, filter);
            lock (_lock) _receivers.Add(registration);
            return registration;
        }

        public void UnRegisterReceiver(object registration)
        {
            lock (_lock) _receivers.Remove(registration as Tuple<MessageReceiver, MessageIdFilter>);
        }

        public void SendMessage(Message message)
        {
            SendMessage(message, null, null);
        }

        public void SendMessage(Message message, FQID destination, FQID sender)
        {
            List<Tuple<MessageReceiver, MessageIdFilter>> receivers;
            lock (_lock)
            {
                SentMessages.Add(message);
                receivers = new List<Tuple<MessageReceiver, MessageIdFilter>>(_receivers);
            }
            foreach (var receiver in receivers)
                if (receiver.Item2 == null || receiver.Item2.MessageId == message.MessageId)
                    receiver.Item1(message, destination, sender);
        }

        /// <summary>
        /// No dialog here: the exception is written to the error output and kept.
        /// </summary>
        public void ExceptionDialog(string sourceName, Exception exception)
        {
            lock (_lock) ShownExceptions.Add(exception);
            Console.Error.WriteLine("{0}: {1}", sourceName, exception);
        }
    }
}
