/*
 * Video window function kinds; Invalid is 0 and AreaZoom is 3.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum VidWinFunctionType
	{
		Invalid = 0,
		PanTiltPosition,
		ObjectPosition,
		AreaZoom
	}
}
