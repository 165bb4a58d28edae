using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_LDAPSlaveUserRegistration</c>
	/// <para>
	/// Message code: <c>1523</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// LDAP slave user registration
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_LDAPSlaveUserRegistration : XmlCommand
	{
		/// <summary>
		/// This variant carries a ManagementUID but no workstation or client flags, unlike
		/// CM_LDAPUserRegistration.
		/// </summary>
		private uint managementUID;
		private string userName;
		private string[] groupnameList;

		/// <value>
		/// Element name: ManagementUID
		/// <para>
		/// Description: State this client is managed by
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}
		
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

        /// <summary>
        /// Message name: CM_LDAPSlaveUserRegistration
        /// <para>
        /// Message code: 1523
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// LDAP slave user registration
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="userName">'User name'</param>
        /// <param name="groupnameList">'List of group names user is member of'</param>
		public CM_LDAPSlaveUserRegistration(uint managementUID, string userName, string[] groupnameList) : base(XmlCommandID.CM_LDAPSlaveUserRegistration)
		{
            // groupnameList is stored by reference; a null array or an empty array passes through
            // unchanged.
            this.managementUID = managementUID;
            this.userName = userName;
            this.groupnameList = groupnameList;
        }

    }

}
