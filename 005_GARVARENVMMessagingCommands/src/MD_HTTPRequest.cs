/*
 * Gathers the parts of an HTTP call to a subsystem under XmlCommandID.MD_HTTPRequest. These are a
 * request identifier, an HTTPS flag, the subsystem UID, an address and port, credentials and the
 * request text. The constructor stores each argument as given, and getters return them unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_HTTPRequest : XmlCommand
  {
    /// <summary>
    /// A caller-chosen uint; nothing here makes it unique.
    /// </summary>
    private uint requestIdent;
    private bool useHTTPS;
    private uint subsystemUID;
    private string ip;
    /// <summary>
    /// Held as a uint with no range check, so values above 65535 are stored as passed.
    /// </summary>
    private uint port;
    private string userName;
    private string password;
    private string httpRequest;

    [SoapIgnore]
    public uint RequestIdent
    {
      get { return requestIdent; }
    }

    [SoapIgnore]
    public bool UseHTTPS
    {
      get { return useHTTPS; }
    }

    [SoapIgnore]
    public uint SubsystemUID
    {
      get { return subsystemUID; }
    }

    [SoapIgnore]    
    public string IP
    {
      get { return ip; }
    }

    [SoapIgnore]    
    public uint Port
    {
      get { return port; }
    }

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
    public string HttpRequest
    {
      get { return httpRequest; }
    }

    public MD_HTTPRequest(uint requestIdent, bool useHTTPS, uint subsystemUID, string ip, uint port, 
                        string userName, string password, string httpRequest) : base(XmlCommandID.MD_HTTPRequest)
    {
      this.requestIdent = requestIdent;
      this.useHTTPS = useHTTPS;
      this.subsystemUID = subsystemUID;
      this.ip = ip;
      this.port = port;
      this.userName = userName;
      this.password = password;
      this.httpRequest = httpRequest;
    }
  }
}
