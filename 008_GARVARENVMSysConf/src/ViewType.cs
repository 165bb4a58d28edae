/*
 * Layouts numbered 1–13 by position, not by window count: ViewType8Windows is 9 and
 * ViewType16Windows is 13, because the 6V2 and 6V3 variants take 7 and 8.
 */
namespace GARVAREN.VM.SysConf
{
    public enum ViewType
    {
        ViewTypeInvalid = 0,
        ViewType1Windows = 1,
        ViewType2Windows = 2,
        ViewType3Windows = 3,
        ViewType4Windows = 4,
        ViewType5Windows = 5,
        ViewType6Windows = 6,
        ViewType6V2Windows = 7,
        ViewType6V3Windows = 8,
        ViewType8Windows = 9,
        ViewType9Windows = 10,
        ViewType12Windows = 11,
        ViewType13Windows = 12,
        ViewType16Windows = 13
    }
}
