/*
 * Returns a list of reference ImageInfo entries for one controll ID and instance under a
 * management UID. The constructor stores all values once and passes the MC_ReplyReferenceImageList
 * command ID to the XmlCommand base, and the getters read them back.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_ReplyReferenceImageList : XmlCommand
  {
    private uint managementUID;
    private int controllID;
    private int controllInstance;
    /// <summary>
    /// This is stored and returned as the same array reference, so edits to its elements by any
    /// holder are visible to all, and a null list stays null.
    /// </summary>
    private ImageInfo[] referenceImageInfoList;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int ControllID
    {
      get
      {
        return controllID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public int ControllInstance
    {
      get
      {
        return controllInstance;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public ImageInfo[] ReferenceImageInfoList
    {
      get
      {
        return referenceImageInfoList;
      }
    }

    public MC_ReplyReferenceImageList(uint managementUID, int controllID,
      int controllInstance, ImageInfo[] referenceImageInfoList)
      : base(XmlCommandID.MC_ReplyReferenceImageList)
    {
      this.managementUID = managementUID;
      this.controllID = controllID;
      this.controllInstance = controllInstance;
      this.referenceImageInfoList = referenceImageInfoList;
    }
  };
}
