/*
 * Symbol sizes rising from SizeVerySmall 1 to SizeVeryBig 5; SizeInvalid is 0.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SymbolSize
    {
        SizeInvalid = 0,
        SizeVerySmall = 1,
        SizeSmall = 2,
        SizeNormal = 3,
        SizeBig = 4,
        SizeVeryBig = 5
    }
}
