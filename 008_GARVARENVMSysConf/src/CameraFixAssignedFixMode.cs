/*
 * Three assignment modes, numbered 0 to 2; zero is NotAssigned.
 */
namespace GARVAREN.VM.SysConf
{
    public enum CameraFixAssignedFixMode
    {

        NotAssigned = 0,
        AssignedStereo = 1,
        Assigned3D = 2

    }
}
