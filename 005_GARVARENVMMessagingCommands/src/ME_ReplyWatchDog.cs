/*
 * Carries no data; only the fixed ME_ReplyWatchDog id is passed to the XmlCommand base.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_ReplyWatchDog : XmlCommand
    {
        public ME_ReplyWatchDog()
            : base(XmlCommandID.ME_ReplyWatchDog)
        {

        }
    }
}
