/*
 * Values are explicit and not contiguous; casting any other integer yields an unnamed value, not
 * an error.
 */
namespace GARVAREN.VM.SysConf
{
    public enum CameraACAPModule
    {
        InvalidACAPModule = 0,
        ipsoutdoor = 1,
        ipsindoor = 2,
        ipssabotage = 3,
        ipsmotion = 5,
        ipsloitering = 17,
        ipsintrusion = 19,
        ipsnextgen = 25

    }
}
