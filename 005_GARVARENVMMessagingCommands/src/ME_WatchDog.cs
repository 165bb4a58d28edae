/*
 * Carries no data; only the fixed ME_WatchDog id reaches the XmlCommand base.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_WatchDog : XmlCommand
    {
        public ME_WatchDog()
            : base(XmlCommandID.ME_WatchDog)
        {

        }
    }
}
