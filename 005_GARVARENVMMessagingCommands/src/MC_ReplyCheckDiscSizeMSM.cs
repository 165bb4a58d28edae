/*
 * Reports disc usage for one streaming server and controll instance: the total disc size, the size
 * used by records, the free size and the drive letter as text. All values are stored once by the
 * constructor, which passes the MC_ReplyCheckDiscSizeMSM command ID to the XmlCommand base, and
 * returned unchanged by the getters.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_ReplyCheckDiscSizeMSM : XmlCommand
  {
    private uint managementUID;
    private uint streamingServerUID;
    private int controllInstance;
    /// <summary>
    /// The three sizes are separate ulong values, with no unit or consistency enforced here. For
    /// example, the constructor accepts 100 total, 30 used and 90 free without adjusting any of
    /// them.
    /// </summary>
    private ulong discSize;
    private ulong usedSizeRecords;
    private ulong freeSizeOnDisc;
    /// <summary>
    /// The drive letter is a string, so it is not limited to one character.
    /// </summary>
    private string driveLetter;

    [System.Xml.Serialization.SoapIgnore]
    public uint ManagementUID
    {
      get
      {
        return managementUID;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint StreamingServerUID
    {
      get
      {
        return streamingServerUID;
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
    public ulong DiscSize
    {
      get
      {
        return discSize;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public ulong UsedSizeRecords
    {
      get
      {
        return usedSizeRecords;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public ulong FreeSizeOnDisc
    {
      get
      {
        return freeSizeOnDisc;
      }
    }

    [System.Xml.Serialization.SoapIgnore]
    public string DriveLetter
    {
      get
      {
        return driveLetter;
      }
    }

    public MC_ReplyCheckDiscSizeMSM(uint managementUID, uint streamingServerUID, int controllInstance, ulong discSize,
                                    ulong usedSizeRecords, ulong freeSizeOnDisc, string driveLetter)
      : base(XmlCommandID.MC_ReplyCheckDiscSizeMSM)
    {
      this.managementUID = managementUID;
      this.streamingServerUID = streamingServerUID;
      this.controllInstance = controllInstance;
      this.discSize = discSize;
      this.usedSizeRecords = usedSizeRecords;
      this.freeSizeOnDisc = freeSizeOnDisc;
      this.driveLetter = driveLetter;
    }
  };
}
