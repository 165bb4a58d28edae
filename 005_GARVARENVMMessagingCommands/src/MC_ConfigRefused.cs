/*
 * Carries a control instance number and an integer refusal reason in a serializable message tagged
 * XmlCommandID.MC_ConfigRefused, with all values fixed at construction.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ConfigRefused : XmlCommand
	{
		uint				managementUID;
		int					controllInstance;
		int					configRefuseReason;

		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public int ControllInstance			{ get { return controllInstance; } }
		[SoapIgnore]
		public int ConfigRefuseReason		{ get { return configRefuseReason; } }
		#endregion
		
		/// <summary>
		/// controllInstance precedes configRefuseReason; both are int, so passing them in the wrong
		/// order compiles without warning.
		/// </summary>
		public MC_ConfigRefused(uint managementUID, int controllInstance, int configRefuseReason) :
			base(XmlCommandID.MC_ConfigRefused )
		{
			this.managementUID				= managementUID;
			this.controllInstance			= controllInstance;
			this.configRefuseReason			= configRefuseReason;
		}
	}
}
