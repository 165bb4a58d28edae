/*
 * Reports one archive status for a camera under the MC_PermArchiveStatus command ID: the
 * management and camera UIDs, a recording type, a status code and three usage figures. The
 * constructor stores each argument as passed, and the properties expose them without setters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_PermArchiveStatus : XmlCommand
	{

		private uint managementUID;

		private uint cameraUID;

		private int  recType;

		private int  permArchiveStatus;

		/// <summary>
		/// usedPercentage is a uint with no clamping, so a value above 100 is stored and returned
		/// as is, while negative values cannot occur.
		/// </summary>
		private uint usedPercentage;

		private uint usedSizeMB;

		private uint filesCount;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint CameraUID
		{
			get	{	return this.cameraUID;	}
		}

        [SoapIgnore]	
		public int RecType
		{
			get	{	return this.recType;	}
		}

        [SoapIgnore]	
		public int PermArchiveStatus
		{
			get	{	return this.permArchiveStatus;	}
		}

        [SoapIgnore]	
		public uint UsedPercentage
		{
			get	{	return this.usedPercentage;	}
		}

        [SoapIgnore]	
		public uint UsedSizeMB
		{
			get	{	return this.usedSizeMB;	}
		}

        [SoapIgnore]	
		public uint FilesCount
		{
			get	{	return this.filesCount;	}
		}


		/// <summary>
		/// recType and permArchiveStatus are adjacent ints, and the three usage figures are
		/// adjacent uints, so a swapped argument compiles silently.
		/// </summary>
		public MC_PermArchiveStatus(uint managementUID,
									 uint cameraUID,
									 int recType,
									 int permArchiveStatus,
									 uint usedPercentage,
									 uint usedSizeMB,
									 uint filesCount) 
			: base(XmlCommandID.MC_PermArchiveStatus)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.permArchiveStatus = permArchiveStatus;
			this.usedPercentage = usedPercentage;
			this.usedSizeMB = usedSizeMB;
			this.filesCount = filesCount;
		}	
	}

}
