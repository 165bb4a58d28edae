/*
 * Three calibration states, numbered 0 to 2; zero means Not3DCalibrated.
 */
namespace GARVAREN.VM.SysConf
{

    public enum Camera3DCalibrationType
    {

        Not3DCalibrated = 0,
        Individual3DCalibrated = 1,
        System3DCalibrated = 2

    }
}
