/*
 * Redundancy switch commands; Invalid is 0, the unset default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RedundancyCmd
	{
		Invalid = 0,
		RedundancyOn,
		RedundancyOff
	}
}
