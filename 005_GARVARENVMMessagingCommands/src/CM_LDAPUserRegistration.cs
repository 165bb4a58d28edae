using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_LDAPUserRegistration</c>
	/// <para>
	/// Message code: <c>1178</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// LDAP user registration
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_LDAPUserRegistration : XmlCommand
	{
		/// <summary>
		/// None of the strings are checked for null or empty when the message is built.
		/// </summary>
		private string userName;
		/// <summary>
		/// Only the array reference is stored, so changing the caller's array afterwards also
		/// changes GroupnameList.
		/// </summary>
		private string[] groupnameList;
		/// <summary>
		/// Unlike most commands in this set, this message carries no ManagementUID.
		/// </summary>
		private string workStationID;
		private bool centralClient;
		private string windowsUserName;
		private bool vClient;

		/// <value>
		/// Element name: UserName
		/// <para>
		/// Description: User name
		/// </para>
		/// </value>
		[SoapIgnore]
		public string UserName
		{
			get { return this.userName; }
		}
		
		/// <value>
		/// Element name: GroupnameList
		/// <para>
		/// Description: List of group names user is member of
		/// </para>
		/// </value>
		[SoapIgnore]
		public string[] GroupnameList
		{
			get { return this.groupnameList; }
		}
		
		/// <value>
		/// Element name: WorkStationID
		/// <para>
		/// Description: WorkStation identification
		/// </para>
		/// </value>
		[SoapIgnore]
		public string WorkStationID
		{
			get { return this.workStationID; }
		}
		
		/// <value>
		/// Element name: CentralClient
		/// <para>
		/// Description: Central client
		/// </para>
		/// </value>
		[SoapIgnore]
		public bool CentralClient
		{
			get { return this.centralClient; }
		}
		
		/// <value>
		/// Element name: WindowsUserName
		/// <para>
		/// Description: Windows user name
		/// </para>
		/// </value>
		[SoapIgnore]
		public string WindowsUserName
		{
			get { return this.windowsUserName; }
		}
		
		/// <value>
		/// Element name: VClient
		/// <para>
		/// Description: VClient
		/// </para>
		/// </value>
		[SoapIgnore]
		public bool VClient
		{
			get { return this.vClient; }
		}

        /// <summary>
        /// Message name: CM_LDAPUserRegistration
        /// <para>
        /// Message code: 1178
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// LDAP user registration
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="userName">'User name'</param>
        /// <param name="groupnameList">'List of group names user is member of'</param>
        /// <param name="workStationID">'WorkStation identification'</param>
        /// <param name="centralClient">'Central client'</param>
        /// <param name="windowsUserName">'Windows user name'</param>
        /// <param name="vClient">'VClient'</param>
		public CM_LDAPUserRegistration(string userName, string[] groupnameList, string workStationID, bool centralClient, string windowsUserName, bool vClient) : base(XmlCommandID.CM_LDAPUserRegistration)
		{
            // Both bool flags default to false if the caller leaves them unset; they are stored
            // exactly as given.
            this.userName = userName;
            this.groupnameList = groupnameList;
            this.workStationID = workStationID;
            this.centralClient = centralClient;
            this.windowsUserName = windowsUserName;
            this.vClient = vClient;
        }

    }

}
