/*
 * Physical state reported for a lock; Unknown is 0, the default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum LockPhysicalState
	{
		Unknown = 0,
		Locked,
		Unlocked,
		Fault,
	}
}
