/*
 * Carries an int security mode, a list of SecurityOptionsParameter and controll identifiers in a
 * command tagged MC_SecurityMode. Unlike most commands in this set, it has no managementUID field.
 * The constructor fixes all four values.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_SecurityMode: XmlCommand
	{
		private int securityMode;
        /// <summary>
        /// The list is held by reference and may be null; later changes the caller makes to it show
        /// through SecurityOptions.
        /// </summary>
        private List<SecurityOptionsParameter> securityOptions;
		private int controllID;
		private int controllInstance;
		
		#region Properties
		[SoapIgnore]
		public int SecurityMode
		{
			get
			{ return this.securityMode; }
		}

		[SoapIgnore]
        public List<SecurityOptionsParameter> SecurityOptions
		{
			get
			{ return this.securityOptions ; }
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

        public MC_SecurityMode(int securityMode, List<SecurityOptionsParameter> securityOptions, int controllID, int controllInstance) :
            base(XmlCommandID.MC_SecurityMode)
		{
			this.securityMode = securityMode;
			this.securityOptions = securityOptions;
			this.controllID = controllID;
			this.controllInstance = controllInstance;
		}

		#endregion
	}
}
