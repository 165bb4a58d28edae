namespace GARVAREN.VM.SysConf
{
    public enum ClientViewOverlayTransparency
    {

        /// <summary>Header & Footer bekommen einen halbtransparenten schwarzen Hintergrund, 
        /// d.h. der Video-Stream scheint noch durch, jedoch wird durch den schwarzen Hintergrund ein besserer Kontrast zum Video-Stream ermöglicht.</summary>
        BackgroundHalfTransparent = 0,

        /// <summary>Header & Footer haben einen vollkommen transparenten Hintergrund, 
        /// d.h. der Video-Stream scheint voll durch.</summary>
        BackgroundFullTransparent = 1

    }

}
