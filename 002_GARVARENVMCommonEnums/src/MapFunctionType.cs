/*
 * Map function kinds; Invalid is 0 and PanTiltPosition is 1.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum MapFunctionType
	{
		Invalid = 0,
		PanTiltPosition
	}
}
