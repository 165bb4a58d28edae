/*
 * A command with no payload: the parameterless constructor only passes
 * XmlCommandID.MD_RequestRecordingStatisticUpdate to the base.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_RequestRecordingStatisticUpdate : XmlCommand
  {
    public MD_RequestRecordingStatisticUpdate()
      : base(XmlCommandID.MD_RequestRecordingStatisticUpdate)
    {
    }
  }
}
