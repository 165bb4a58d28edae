/*
 * Bus topologies 1–3, with InvalidBusType 0 as the default.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SerialDeviceBusType
    {
        InvalidBusType = 0,
        PointToPoint = 1,
        MasterSlave = 2,
        MultiMaster = 3
    }
}
