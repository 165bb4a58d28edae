/*
 * Carries a client ident, a user group UID and an array of LicenseFeatureInfo entries. All three
 * are set once in the constructor, alongside the MC_LDAPUserAccepted command ID passed to the
 * XmlCommand base.
 */
namespace GARVAREN.VM.Messaging.Commands
{
  using System;

  [Serializable]
  public class MC_LDAPUserAccepted : XmlCommand
  {
    private int clientIdent;
    private uint userGroupUID;
    private LicenseFeatureInfo[] licenseFeatureInfos;

    [System.Xml.Serialization.SoapIgnore]
    public int ClientIdent
    {
      get { return clientIdent; }
    }

    [System.Xml.Serialization.SoapIgnore]
    public uint UserGroupUID
    {
      get { return userGroupUID; }
    }

    [System.Xml.Serialization.SoapIgnore]
    public LicenseFeatureInfo[] LicenseFeatureInfos
    {
      get { return licenseFeatureInfos; }
    }

    public MC_LDAPUserAccepted(int clientIdent, uint userGroupUID, LicenseFeatureInfo[] licenseFeatureInfos)
      : base(XmlCommandID.MC_LDAPUserAccepted)
    {
      this.clientIdent = clientIdent;
      this.userGroupUID = userGroupUID;
      // The constructor keeps the caller's array reference, so a null array stays null.
      this.licenseFeatureInfos = licenseFeatureInfos;
    }
  }
}
