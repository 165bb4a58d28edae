/*
 * Mouse event kinds; Invalid is 0, the unset default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum MouseTriggerType
	{
		Invalid = 0,
		MouseClick,
		MouseDown,
		MouseUp,
		MouseMoved
	}
}
