/*
 * Component kinds that a version number belongs to; Invalid is 0.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum VersionType
	{
		Invalid = 0,
		CentralManagement,
		Management,
		DeviceServer,
		Client,
		Tracker3D,
		Transcoder,
		Diagnostic,
		Gateway
	}
}
