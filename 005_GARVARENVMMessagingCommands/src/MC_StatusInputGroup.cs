/*
 * Reports the state of one input group as two uints, its UID and a state value, in a serializable
 * message tagged XmlCommandID.MC_StatusInputGroup. Both values are set once in the constructor.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusInputGroup : XmlCommand
	{
		uint				managementUID;
		uint				inputGroupUID;
		uint				inputGroupState;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public uint InputGroupUID			{ get { return inputGroupUID; } }
		[SoapIgnore]
		public uint InputGroupState			{ get { return inputGroupState; } }
		#endregion
		
		/// <summary>
		/// inputGroupUID and inputGroupState are both uint, so swapping them compiles; this class
		/// does not interpret the state value.
		/// </summary>
		public MC_StatusInputGroup( uint managementUID, uint inputGroupUID, uint inputGroupState ) :
			base( XmlCommandID.MC_StatusInputGroup )
		{
			this.managementUID				= managementUID;
			this.inputGroupUID				= inputGroupUID;
			this.inputGroupState			= inputGroupState;			
		}
	}
}
