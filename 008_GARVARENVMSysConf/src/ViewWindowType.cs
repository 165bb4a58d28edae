/*
 * Window contents numbered 0–13 without a gap, EmptyWindow being 0 and so the default; the
 * Reserved members sit at 7, 8, 11 and 13 among the others.
 */
namespace GARVAREN.VM.SysConf
{
   
    public enum ViewWindowType
    {
        EmptyWindow = 0,
        VideoWindow = 1,
        SequenceWindow = 2,
        SiteplanWindow = 3,
        GraphicFileWindow = 4,
        HttpPage = 5,
        GoogleMap = 6,
        SiteplanReservedWindow = 7,
        AlertReservedWindow = 8,
        VideoClipWindow = 9,
        TerrainModelWindow = 10,
        TerrainModelReservedWindow = 11,
        UserMeasureWindow = 12,
        ControlDispReservedWindow = 13
    }
}
