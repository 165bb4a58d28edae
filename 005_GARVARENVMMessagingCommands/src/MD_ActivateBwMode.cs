/*
 * Carries a single flag, bwModeActive, under the MD_ActivateBwMode command ID. Both true and false
 * are valid, and the value cannot change after construction.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_ActivateBwMode : XmlCommand
  {
    private bool bwModeActive;

    [SoapIgnore]
    public bool BwModeActive
    {
      get { return bwModeActive; }
    }

    public MD_ActivateBwMode(bool bwModeActive) : base(XmlCommandID.MD_ActivateBwMode)
    {
      this.bwModeActive = bwModeActive;
    }
  }
}
