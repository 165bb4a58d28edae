/*
 * Resource file kinds; Image is 0, the default.
 */
namespace GARVAREN.VM.CommonEnums
{
	public enum RessourceFileKind
	{
		Image = 0,
		Sound,
		ReferenceImage,
	}
}
