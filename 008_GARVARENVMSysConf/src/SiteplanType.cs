/*
 * Siteplan display kinds; FullSize 0 is the default, RectangleSize is 1.
 */
namespace GARVAREN.VM.SysConf
{
    public enum SiteplanType
    {
        FullSize = 0,
        RectangleSize = 1
    }
}
