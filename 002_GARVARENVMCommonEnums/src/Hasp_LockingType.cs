/*
 * License locking modes; Unknow is -1, and the real modes count up from 1.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum Hasp_LockingType
	{
		Unknow = -1,
		perpetual = 1,
		executions,
		trial,
		expiration,
		timePeriode,
		emergencyMode,
		unusable
	}
}
