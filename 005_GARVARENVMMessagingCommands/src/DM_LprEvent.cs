/*
 * Carries one plate-recognition event: the recognized plate text and its probability, the entry
 * time, lane, direction, an entry list value, owner and country, vehicle color, brand and type,
 * the camera UID and number, two file names and two raw JPEG byte arrays. The constructor copies
 * every argument into a private field, wrapping the time in a MessagingDateTime, and each getter
 * returns its field, unwrapping that time to a DateTime. The base is tagged
 * XmlCommandID.DM_LprEvent. The class is [Serializable] and its getters are [SoapIgnore], so its
 * data lives in the private fields, not the properties.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_LprEvent : XmlCommand
	{
		string recognizedPlateNumber;
		float  probability;
		/// <summary>
		/// Held as a MessagingDateTime; EntryDateTime reads its DateTime member on every call.
		/// </summary>
		MessagingDateTime entryDateTime;
		string laneName;
		int direction;
		int entryList;
		string owner;
		string country;
		string vehicleColor;
		string vehicleBrand;
		string vehicleType;
		uint cameraUID;
		uint cameraNumber;
		string fileNameLprPicture;
		string fileNameCarPicture;
		/// <summary>
		/// Arrays are reference types, so the getters hand back the same array objects the
		/// constructor received, and changing their contents changes what this message holds.
		/// </summary>
		byte[] jpegPictureLpr;
		byte[] jpegPictureCar;

		[SoapIgnore]
		public string RecognizedPlateNumber 
		{
			get { return recognizedPlateNumber; }
		}

		[SoapIgnore]
		public float Probability
		{
			get { return probability; }
		}

		[SoapIgnore]
		public DateTime EntryDateTime
		{
			get { return entryDateTime.DateTime; }
		}

		[SoapIgnore]
		public string LaneName
		{
			get { return laneName; }
		}

		[SoapIgnore]
		public int Direction
		{
			get { return direction; }
		}

		[SoapIgnore]
		public int EntryList
		{
			get { return entryList; }
		}

		[SoapIgnore]
		public string Owner
		{
			get { return owner; }
		}

		[SoapIgnore]
		public string Country
		{
			get { return country; }
		}

		[SoapIgnore]
		public string VehicleColor
		{
			get { return vehicleColor; }
		}

		[SoapIgnore]
		public string VehicleBrand
		{
			get { return vehicleBrand; }
		}

		[SoapIgnore]
		public string VehicleType
		{
			get { return vehicleType; }
		}

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}

		[SoapIgnore]
		public uint CameraNumber
		{
			get { return cameraNumber; }
		}

		[SoapIgnore]
		public string FileNameLprPicture
		{
			get { return fileNameLprPicture; }
		}		

		[SoapIgnore]
		public string FileNameCarPicture
		{
			get { return fileNameCarPicture; }
		}

		[SoapIgnore]
		public byte[] JpegPictureLpr
		{
			get { return jpegPictureLpr; }
		}

		[SoapIgnore]
		public byte[] JpegPictureCar
		{
			get { return jpegPictureCar; }
		}

		/// <summary>
		/// Nothing is validated here: probability, direction and entryList are stored as given, and
		/// null strings or arrays stay null.
		/// </summary>
		public DM_LprEvent(string recognizedPlateNumber, float probability, DateTime entryDateTime, 
			string laneName,int direction, int entryList,  string owner, string country, 
			string vehicleColor, string vehicleBrand, string vehicleType,  uint cameraUID, 
			uint cameraNumber,  string fileNameLprPicture, string fileNameCarPicture, 
			byte[] jpegPictureLpr, byte[] jpegPictureCar)
			:base(XmlCommandID.DM_LprEvent)
		{
			this.recognizedPlateNumber = recognizedPlateNumber;
			this.probability = probability;
			this.entryDateTime = new MessagingDateTime(entryDateTime);
			this.laneName = laneName;
			this.direction = direction;
			this.entryList = entryList;
			this.owner = owner;
			this.country = country;
			this.vehicleColor = vehicleColor;
			this.vehicleBrand = vehicleBrand;
			this.vehicleType = vehicleType;
			this.cameraUID = cameraUID;
			this.cameraNumber = cameraNumber;
			this.fileNameLprPicture = fileNameLprPicture;
			this.fileNameCarPicture = fileNameCarPicture;
			this.jpegPictureLpr = jpegPictureLpr;
			this.jpegPictureCar = jpegPictureCar;
		}
		
	}
}
