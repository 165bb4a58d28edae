/*
 * Modes of the system configuration; Default is 0.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum SystemConfigMode
	{
		Default,
		UserControlling,
		ANPR
	}
}
