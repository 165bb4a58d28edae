/*
 * Commands for a pan-tilt camera, numbered implicitly from 0 in declaration order. Inserting a
 * member shifts the value of every later one, so the values must stay in this order.
 * PanTiltMovingDegreeSec is 31.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PanTiltCommand
	{
		PanTiltMovingStop = 0,
		PanTiltMoving,
		PanTiltZoomStop,
		PanTiltZooming,
		PanTiltGoAbsPos,
		PanTiltRequestAbsPos,
		PanTiltPanRight,
		PanTiltPanLeft,
		PanTiltTiltUp,
		PanTiltTiltDown,
		PanTiltZoomPlus,
		PanTiltZoomMinus,
		PanTiltFocusPlus,
		PanTiltFocusMinus,
		PanTiltLeftUp,
		PanTiltLeftDown,
		PanTiltRightUp,
		PanTiltRightDown,
		PanTiltIrisOpen,
		PanTiltIrisClose,
		PanTiltGoFixPosition,
		PanTiltHome,
		PanTiltSpecialCommands,
		PanTiltStorePosition,
		PanTiltAuxOn,
		PanTiltAuxOff,
		PanTiltClearPosition,
		PanTiltSetZeroPosition,
		PanTiltSetAddressOffset,
		PanTiltCenter,
		PanTiltAreaZoom,
		PanTiltMovingDegreeSec
	}
}
