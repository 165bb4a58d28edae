/*
 * Mobile network kinds, numbered 1 to 3; 0 matches no member.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum MobileConnectionTechnology
	{
		TechnologyWifi = 1,
		Technology2G,
		Technology3G
	}
}
