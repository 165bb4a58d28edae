/*
 * Modes for placing a 3D object; Manuel is 0, the default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum Mode3DObject
	{
		Manuel = 0,
		FirstPoint,
		NextPoint
	}
}
