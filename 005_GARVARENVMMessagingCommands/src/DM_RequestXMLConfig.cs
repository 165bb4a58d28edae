/*
 * A request with no payload: only the base class's identifier and version travel with it.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_RequestXMLConfig : XmlCommand
    {
        public DM_RequestXMLConfig()
            : base( XmlCommandID.DM_RequestXMLConfig )
        { }
    }
}
