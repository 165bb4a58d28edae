/*
 * Kinds of license source; Unknow is 0, the default for an unset field.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum Hasp_LicenseType
	{
		Unknow,
		Hardware,
		Software,
		Combine,
		Unused
	}
}
