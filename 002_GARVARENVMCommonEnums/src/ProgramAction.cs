/*
 * Program selections; INACTIVE is 0 and PROG1 to PROG8 are 1 to 8.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum ProgramAction
	{
		INACTIVE = 0,
		PROG1,
		PROG2,
		PROG3,
		PROG4,
		PROG5,
		PROG6,
		PROG7,
		PROG8,
		NODET,
		DAYNIGHT
	}
}
