/*
 * Health levels for a site, from Normal (0) to Failed (3).
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum SiteMonitorState
	{
		Normal,
		Warning,
		Error,
		Failed
	}
}
