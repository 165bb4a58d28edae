/*
 * Lists the licensable features by integer ID. The values are explicit and have gaps: 4, 5, 20, 26
 * and 44 to 100 are unassigned. A stored or transmitted ID therefore matches only the member that
 * carries exactly that number.
 */
using System;

namespace GARVAREN.VM.CommonEnums
{
	public enum HaspFeature_ID
	{
		/// <summary>
		/// -1 lies outside every feature number, so it cannot collide with a real feature.
		/// </summary>
		Unknow = -1,
		Management = 1,
		Tracker3D = 2,
		Transcoder = 3,
		CameraInput = 6,
		Georeferencing3DPerCamera = 7,
		MultiTypeClient = 8,
		MultiTypeViewer = 9,
		Client = 10,
		Viewer = 11,
		AdditionalScreen = 12,
		SingleSitePlan = 13,
		MultipleSitePlansWithNavigation = 14,
		Georeferencing3DPerClientViewer = 15,
		TimeMachine = 16,
		WallControl = 17,
		MobileClient = 18,
		JavaClient = 19,
		SoapTcpInterface = 21,
		ActiveXStream = 22,
		CentralManagement = 23,
		ConnectedManagementServer = 24,
		MultiSiteStreamingServer = 25,
		Terrain3DModelServer = 27,
		Terrain3DModelGeoreferencingPerCamera = 28,
		Terrain3DModelSitePlanPerClientViewer = 29,
		BundleLicence = 30,
		ScreenConfiguration = 31,
		OEMVersion = 32,
		SWVersion = 33,
		SMAEndDate = 34,
		ProductionDate = 35,
		RedundancyDeviceServer = 36,
		Ldap = 37,
		WebClient = 38,
		AnalyticsStreamingServer = 39,
		AccessControlExtension = 40,
		AccessControlGatewayONVIF = 41,
		HostTcpInterface = 42,
		ANPRInterface = 43,
		/// <summary>
		/// Detection features form their own block from 101 upward, separate from the block that
		/// runs from 1 to 43.
		/// </summary>
		OutdoorDetection = 101,
		IndoorDetection = 102,
		SabotageProtection = 103,
		/// <summary>
		/// Members marked Obsolete keep their numbers, so those stored values still map to a name.
		/// </summary>
		[Obsolete]
		Subway = 104,
		Activity = 105,
		AbandonedLuggage = 106,
		[Obsolete]
		Theft = 107,
		DomeTracking = 108,
		NumberPlateRecognition = 109,
		[Obsolete]
		Traffic = 110,
		[Obsolete]
		FireSmoke = 111,
		[Obsolete]
		Smoke = 112,
		[Obsolete]
		Fire = 113,
		[Obsolete]
		Classification = 114,
		LoiteringDetection = 115,
		PrivacyProtection = 116,
		OutdoorPEDetection = 117,
		OutdoorCIPDetection = 118,
		TamperProtection = 119,
		[Obsolete]
		Observer3D = 120,
		PublicTransport = 121
	}
}
