/*
 * Stream errors; Unknow is 0 and Engaged is 1.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum StreamError
	{
		Unknow = 0,
		Engaged
	}
}
