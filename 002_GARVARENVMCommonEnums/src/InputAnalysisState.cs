/*
 * Analysis state of one input; InactiveTimer jumps to 10, so 6 to 9 are unassigned.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum InputAnalysisState
	{
		Active,
		Inactive,
		Revision,
		TechnicalFault,
		Sabotage,
		DeviceError,
		InactiveTimer = 10
	}
}
