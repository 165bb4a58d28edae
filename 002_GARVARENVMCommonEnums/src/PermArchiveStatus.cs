/*
 * Archive fill levels from Free (1) to Full (4); Invalid is 0.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum PermArchiveStatus
	{
		Invalid = 0,
		Free,
		Used,
		Warning,
		Full
	}
}
