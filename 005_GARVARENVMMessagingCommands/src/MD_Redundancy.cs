/*
 * Pairs a redundancyCmd code with the UID of a device server under XmlCommandID.MD_Redundancy.
 * Both values are stored once and returned unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_Redundancy : XmlCommand
  {
    private int redundancyCmd;
    private uint failedDeviceServerUID;

    [SoapIgnore]
    public int RedundancyCmd
    {
      get { return redundancyCmd; }
    }

    [SoapIgnore]
    public uint FailedDeviceServerUID
    {
      get { return failedDeviceServerUID; }
    }

    /// <summary>
    /// redundancyCmd comes first and is not range-checked.
    /// </summary>
    public MD_Redundancy(int redundancyCmd, uint failedDeviceServerUID)
      : base(XmlCommandID.MD_Redundancy)
    {
      this.redundancyCmd = redundancyCmd;
      this.failedDeviceServerUID = failedDeviceServerUID;
    }
  }
}
