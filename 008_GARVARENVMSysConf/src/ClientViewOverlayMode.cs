namespace GARVAREN.VM.SysConf
{
    public enum ClientViewOverlayMode
    {
        /// <summary>Der Header und der Footer werden eingeblendet, wenn der Mausanzeiger über Kameraviews schwebt.</summary>
        AutomaticHeaderFooter = 0,
        /// <summary>Der Header ist permanent sichtbar, der Footer blendet sich ein, wenn der Mausanzeiger über Kameraviews schwebt.</summary>
        FixedHeaderAutomaticFooter = 1,
        /// <summary>Header und Footer sind permanent sichtbar.</summary>
        FixedHeaderFooter = 2,
        /// <summary>Header und Footer sind permanent ausgeblendet.</summary>
        HideHeaderFooter = 3
    }

}
