/*
 * Pairs a camera UID with a text string under XmlCommandID.MD_SendCameraTCPString. The string is
 * stored verbatim at construction and returned unchanged by TcpString.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_SendCameraTCPString : XmlCommand
  {
    private uint cameraUID;
    private string tcpString;

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]
    public string TcpString
    {
      get { return tcpString; }
    }

    /// <summary>
    /// Has the same shape as MD_SendCameraHTTPRequest; only the command ID differs.
    /// </summary>
    public MD_SendCameraTCPString(uint cameraUID, string tcpString) : base(XmlCommandID.MD_SendCameraTCPString)
    {
      this.cameraUID = cameraUID;
      this.tcpString = tcpString;
    }
  }
}
