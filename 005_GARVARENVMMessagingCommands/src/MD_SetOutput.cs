/*
 * Names one output by outputUID with a bool level under XmlCommandID.MD_SetOutput. Compare
 * MD_SetAllOutputs, which carries a whole array of entries.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_SetOutput : XmlCommand
  {
    private uint outputUID;
    private bool outputLevel;

    [SoapIgnore]
    public uint OutputUID
    {
      get { return outputUID; }
    }

    [SoapIgnore]
    public bool OutputLevel
    {
      get { return outputLevel; }
    }

    public MD_SetOutput(uint outputUID, bool outputLevel) : base(XmlCommandID.MD_SetOutput)
    {
      this.outputUID = outputUID;
      this.outputLevel = outputLevel;
    }
  }
}
