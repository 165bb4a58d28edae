namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// 3D Calibration mode
    /// </summary>
    public enum CameraType3D
    {

        /// <summary>
        /// Standard (This camera can't be used as 3D source)
        /// </summary>
        Not3DCalibrated = 0,


        /// <summary>
        /// Used as fixed stereo camera
        /// </summary>
        Fixed3DCamera = 1,

        /// <summary>
        /// Used as 3D PTZ camera
        /// </summary>
        Dom3DCamera = 2

    }
}
