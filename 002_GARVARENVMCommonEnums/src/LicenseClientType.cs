/*
 * Client kinds counted by the license; Unknow is -1 and MobileClient is 2.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum LicenseClientType
	{
		Unknow = -1,
		JavaClient = 1,
		MobileClient
	}
}
