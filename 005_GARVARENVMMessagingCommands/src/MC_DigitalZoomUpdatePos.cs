/*
 * Describes one numbered digital zoom position for a camera in a serializable message tagged
 * XmlCommandID.MC_DigitalZoomUpdatePos. It holds a name, a clear flag and a rectangle given as X,
 * Y, width and height. The constructor stores the nine arguments unchanged, and get-only
 * properties expose them.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DigitalZoomUpdatePos : XmlCommand
	{
		uint						managementUID;
		uint						cameraUID;
		uint						dzPosNumber;
		string						dzPosName;
		/// <summary>
		/// A flag carried alongside the rectangle; this class stores it but does not use it to
		/// ignore or zero the other position fields.
		/// </summary>
		bool						dzClearPos;
		/// <summary>
		/// All four rectangle values are uint, so negatives cannot be expressed; nothing checks
		/// that width and height are nonzero or that X plus width stays within any bound.
		/// </summary>
		uint						dzPosX;
		uint						dzPosY;
		uint						dzWidth;
		uint						dzHeight;


		#region Properties
		[SoapIgnore]
		public uint ManagementUID		{ get { return managementUID; } }
		[SoapIgnore]
		public uint CameraUID			{ get { return cameraUID; } }
		[SoapIgnore]
		public uint DZPosNumber			{ get { return dzPosNumber; } }
		[SoapIgnore]
		public string DZPosName			{ get { return dzPosName; } }
		[SoapIgnore]
		public bool DZClearPos			{ get { return dzClearPos; } }
		[SoapIgnore]
		public uint DZPosX				{ get { return dzPosX; } }
		[SoapIgnore]
		public uint DZPosY				{ get { return dzPosY; } }
		[SoapIgnore]
		public uint DZWidth				{ get { return dzWidth; } }
		[SoapIgnore]
		public uint DZHeight			{ get { return dzHeight; } }
		#endregion
		
		/// <summary>
		/// The parameter is named CameraUID, like the property, so inside this constructor that
		/// name means the argument, and it is assigned to the cameraUID field.
		/// </summary>
		public MC_DigitalZoomUpdatePos(uint managementUID, uint CameraUID, uint dzPosNumber, string dzPosName, bool dzClearPos, uint dzPosX, uint dzPosY, uint dzWidth, uint dzHeight) :
			base(XmlCommandID.MC_DigitalZoomUpdatePos )
		{
			this.managementUID				= managementUID;
			this.cameraUID					= CameraUID;
			this.dzPosNumber				= dzPosNumber;	
			this.dzPosName					= dzPosName;
			this.dzClearPos					= dzClearPos;
			this.dzPosX						= dzPosX;	
			this.dzPosY						= dzPosY;	
			this.dzWidth					= dzWidth;	
			this.dzHeight					= dzHeight;	
		}

	}
}
