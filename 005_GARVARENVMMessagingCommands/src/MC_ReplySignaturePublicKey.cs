/*
 * Carries a public key string, a not-found flag and controll identifiers with a management UID in
 * a command tagged MC_ReplySignaturePublicKey. The constructor sets all of them once.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplySignaturePublicKey: XmlCommand
	{
		private uint managementUID;
		private string publicKey;
		/// <summary>
		/// The flag and publicKey are set independently, so the class accepts a key together with a
		/// true flag, or a null key with a false one.
		/// </summary>
		private bool publicKeyNotFound;
		private int  controllID;
		private int  controllInstance;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
		public string PublicKey
		{
			get
			{ return this.publicKey; }
		}

		[SoapIgnore]
		public bool PublicKeyNotFound
		{
			get
			{ return this.publicKeyNotFound; }
		}

		[SoapIgnore]
		public int ControllID
		{
			get
			{ return this.controllID; }
		}

		[SoapIgnore]
		public int ControllInstance
		{
			get
			{ return this.controllInstance; }
		}
		#endregion

		#region Constructor

        public MC_ReplySignaturePublicKey(uint managementUID, string publicKey, bool publicKeyNotFound, int controllID, int controllInstance) :
            base(XmlCommandID.MC_ReplySignaturePublicKey)
		{
			this.managementUID = managementUID;
			this.publicKey = publicKey;
			this.publicKeyNotFound = publicKeyNotFound;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
		}

		#endregion
	}
}
