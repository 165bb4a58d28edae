/*
 * Purposes of an absolute position request; NoDataRequest is 0 and the others are 1 to 5.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PanTiltRequestType
	{
		NoDataRequest = 0,
		RequestAbsPosStoreFixPosition,
		RequestAbsPosClientSymbol,
		RequestAbsPosDomTracking,
		RequestAbsPosSubsystem,
		RequestAbsPosDomeClick
	}
}
