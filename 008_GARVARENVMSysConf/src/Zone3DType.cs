/*
 * 3D zone kinds 1–3; InvalidType 0 is the default when unset.
 */
namespace GARVAREN.VM.SysConf
{
    public enum Zone3DType
    {
        InvalidType = 0,
        RegistrationZone = 1,
        AlertZone = 2,
        PriorityZone = 3
    }
}
