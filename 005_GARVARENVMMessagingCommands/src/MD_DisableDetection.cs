/*
 * Carries a camera UID and two integers, activeCnt and maxDetChan, stored as given with no checks
 * and returned unchanged; tagged XmlCommandID.MD_DisableDetection.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_DisableDetection: XmlCommand
	{
		uint cameraUID;
		int activeCnt;
		int maxDetChan;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int ActiveCnt 
		{
			get { return activeCnt; }
		}

		[SoapIgnore]
		public int MaxDetChan 
		{
			get { return maxDetChan; }
		}
		
		/// <summary>
		/// activeCnt and maxDetChan are both int, so the compiler will not catch swapped arguments.
		/// </summary>
		public MD_DisableDetection(uint cameraUID, int activeCnt, int maxDetChan)
			:base(XmlCommandID.MD_DisableDetection)
		{
			this.cameraUID = cameraUID;
			this.activeCnt = activeCnt;
			this.maxDetChan = maxDetChan;
		}

	}
}
