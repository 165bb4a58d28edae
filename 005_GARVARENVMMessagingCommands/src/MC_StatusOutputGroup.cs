/*
 * Reports the state of one output group as two uints, its UID and a state value, in a serializable
 * message tagged XmlCommandID.MC_StatusOutputGroup. It mirrors MC_StatusInputGroup field for
 * field.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusOutputGroup : XmlCommand
	{
		uint				managementUID;
		uint				outputGroupUID;
		uint				outputGroupState;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID			{ get { return managementUID; } }
		[SoapIgnore]
		public uint OutputGroupUID			{ get { return outputGroupUID; } }
		[SoapIgnore]
		public uint OutputGroupState		{ get { return outputGroupState; } }
		#endregion
		
		/// <summary>
		/// outputGroupUID and outputGroupState share the uint type, so a swapped call still
		/// compiles; the state is stored without any check.
		/// </summary>
		public MC_StatusOutputGroup( uint managementUID, uint outputGroupUID, uint outputGroupState ) :
			base( XmlCommandID.MC_StatusOutputGroup )
		{
			this.managementUID				= managementUID;
			this.outputGroupUID				= outputGroupUID;
			this.outputGroupState			= outputGroupState;			
		}
	}
}
