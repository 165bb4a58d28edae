/*
 * Reports one camera's permanent archive status for a given recording type: a status code, how
 * much of the archive is used as a percentage and in MB, and how many files it holds. Values are
 * stored exactly as supplied and exposed read-only.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PermArchiveStatus : XmlCommand
	{
		private uint cameraUID;
		private int recType;
		private int permArchiveStatus;
		/// <summary>
		/// Unsigned, and this class does not cap it at 100.
		/// </summary>
		private uint usedPercentage;
		private uint usedSizeMB;
		private uint filesCount;

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}

		[SoapIgnore]
		public int RecType
		{
			get { return recType; }
		}

		[SoapIgnore]
		public int PermArchiveStatus
		{
			get { return permArchiveStatus; }
		}

		[SoapIgnore]
		public uint UsedPercentage
		{
			get { return usedPercentage; }
		}

		[SoapIgnore]
		public uint UsedSizeMB
		{
			get { return usedSizeMB; }
		}

		[SoapIgnore]
		public uint FilesCount
		{
			get { return filesCount; }
		}

		public DM_PermArchiveStatus(uint cameraUID, int recType, int permArchiveStatus, uint usedPercentage, uint usedSizeMB, uint filesCount)
			: base(XmlCommandID.DM_PermArchiveStatus)
		{
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.permArchiveStatus = permArchiveStatus;
			this.usedPercentage = usedPercentage;
			this.usedSizeMB = usedSizeMB;
			this.filesCount = filesCount;
		}
	}
}
