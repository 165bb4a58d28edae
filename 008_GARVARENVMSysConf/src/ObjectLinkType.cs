/*
 * Link kinds 0–3, with NotLinked as the zero default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ObjectLinkType
    {
        NotLinked = 0,
        LinkedStereo = 1,
        Linked3D = 2,
        Linked3DSystem = 3
    }
}
