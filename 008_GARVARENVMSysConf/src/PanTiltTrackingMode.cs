/*
 * Tracking modes 0–2; NoTrackingMode 0 is the default when unset.
 */
namespace GARVAREN.VM.SysConf
{ 
    public enum PanTiltTrackingMode
    {
        NoTrackingMode = 0,
        FixCamFullTrackingMode = 1,
        AutoDomTrackMode = 2
    }
}
