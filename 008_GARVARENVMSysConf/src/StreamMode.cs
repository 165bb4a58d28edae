/*
 * Stream modes; LANMode 0 is the default, then HDMode 1 and WANMode 2.
 */
namespace GARVAREN.VM.SysConf
{
    public enum StreamMode
    {
        LANMode = 0,
        HDMode = 1,
        WANMode = 2
    }
}
