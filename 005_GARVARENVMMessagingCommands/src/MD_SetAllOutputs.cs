/*
 * Wraps an array of OutputLevelEntry values under XmlCommandID.MD_SetAllOutputs. The array
 * reference is stored as passed, not copied, so changes made to it by the caller or through
 * OutputLevelList show in the command.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_SetAllOutputs : XmlCommand
  {
    private OutputLevelEntry[] outputLevelList;

    [SoapIgnore]
    public OutputLevelEntry[] OutputLevelList
    {
      get { return outputLevelList; }
    }

    public MD_SetAllOutputs(OutputLevelEntry[] outputLevelList) : base(XmlCommandID.MD_SetAllOutputs)
    {
      this.outputLevelList = outputLevelList;
    }
  }
}
