/*
 * Reasons a login is refused, numbered implicitly from Invalid (0) to ToManyWrongPasswords (34).
 * Each value is its position in the declaration, so inserting a member shifts all the later
 * values.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RefuseReason
	{
		Invalid = 0,
		UserNotFound,
		WrongPassword,
		NoUserGroupFound,
		UserAlreadyLogIn,
		CorruptedPassword,
		/// <summary>
		/// The NoMore…Licence members echo HaspFeature_ID names but not its numbers;
		/// NoMoreClientLicence is 6 here, while Client is 10 there.
		/// </summary>
		NoMoreClientLicence,
		NoMore3DTrackerLicence,
		NoMoreTranscoderLicence,
		NoMoreViewerLicence,
		NoMoreCameraInputLicence,
		NoMore3DGeoreferencingPerCameraLicence,
		NoMoreAdditionalScreenLicence,
		NoMoreSingleSitePlanLicence,
		NoMoreMultipleSitePlansWithNavigationLicence,
		NoMore3DGeoreferencingPerClientViewerLicence,
		NoMoreTimeMachineLicence,
		NoMoreWallControlLicence,
		NoMoreMobileClientLicence,
		NoMoreJavaClientLicence,
		NoMoreSoapTcpInterfaceLicence,
		NoMoreActiveXStreamLicence,
		SWVersionLicenceNotAvailable,
		UserNotActive,
		UserGroupNotActive,
		NoMoreTerrain3DModelSitePlanPerClientViewerLicence,
		NoCentralMangement,
		NoMangement,
		SMAEndDateLicenceNotAvailable,
		SecondPasswordNeeded,
		NoActiveDirectoryLicence,
		NoMoreAnalyticsStreamingLicence,
		NoMoreWebClientLicence,
		NotCompatibleVersion,
		ToManyWrongPasswords,
	}
}
