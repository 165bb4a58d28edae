/*
 * Three priority levels, from Low (0) to High (2).
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum Priority
	{
		Low = 0,
		Middle,
		High
	}
}
