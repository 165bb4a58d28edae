/*
 * Reasons a pan-tilt selection is refused; Invalid is 0 and the others are 1 to 6.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PanTiltSelectError
	{
		Invalid = 0,
		NoPanTiltCamera,
		PanTiltAlreadyUsed,
		PanTiltSelectNotAllowed,
		HigherPrioritySelected,
		HigherPriorityStored,
		HigherPriorityCleared
	}
}
