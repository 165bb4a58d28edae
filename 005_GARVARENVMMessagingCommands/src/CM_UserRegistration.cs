/*
 * Holds the fields of a user registration under the CM_UserRegistration command ID: a user name,
 * two password strings, a workstation ID, a Windows user name and two flags. Unlike
 * CM_SlaveUserRegistration, it has no management UID. The constructor writes every value once, and
 * afterwards the values are only read.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_UserRegistration : XmlCommand
  {
    private string userName;
    private string password;
    private string password2;
    private string workStationID;
    /// <summary>
    /// centralClient and vClient are independent flags, and the constructor allows any combination,
    /// including both true.
    /// </summary>
    private bool centralClient;
    private string windowsUserName;
    private bool vClient;

    [SoapIgnore]
    public string UserName
    {
      get { return userName; }
    }

    [SoapIgnore]
    public string Password
    {
      get { return password; }
    }

    [SoapIgnore]
    public string Password2
    {
      get { return password2; }
    }

    [SoapIgnore]
    public string WorkStationID
    {
      get { return workStationID; }
    }

    [SoapIgnore]
    public bool CentralClient
    {
      get { return centralClient; }
    }

    [SoapIgnore]    
    public string WindowsUserName
    {
      get { return windowsUserName; }
    }

    [SoapIgnore]    
    public bool VClient
    {
      get { return vClient; }
    }

    /// <summary>
    /// The bool arguments are easy to swap by position: centralClient is fifth and vClient is
    /// seventh.
    /// </summary>
    public CM_UserRegistration(string userName, string password, string password2, string workStationID,
                               bool centralClient, string windowsUserName, bool vClient) 
                                : base(XmlCommandID.CM_UserRegistration)
    {
      this.userName = userName;
      this.password = password;
      this.password2 = password2;
      this.workStationID = workStationID;
      this.centralClient = centralClient;
      this.windowsUserName = windowsUserName;
      this.vClient = vClient;
    }
  }
}
