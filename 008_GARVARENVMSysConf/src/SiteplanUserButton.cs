#region using

using System;
using System.Xml.Serialization;

#endregion

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Siteplan user button class
    /// </summary>
    public class SiteplanUserButton : ICloneable
    {
        #region Properties

        /// <summary>
        /// UID of carrying client config. UID of this siteplanelement
        /// </summary>
        public uint SiteplanUserButtonManagementUID { get; set; }
        /// <summary>
        /// UID of user button
        /// </summary>
        public uint SiteplanUserButtonUID { get; set; }
        /// <summary>
        /// Symbol 
        /// </summary>
        public UserButtonSymbol SiteplanUserButtonGraphicType { get; set; }
        /// <summary>
        /// size of symbol
        /// </summary>
        public SymbolSize SiteplanUserButtonSize { get; set; }
        /// <summary>
        /// x position on siteplan
        /// </summary>
        public uint SiteplanUserButtonPosX { get; set; }
        /// <summary>
        /// y position on siteplan
        /// </summary>
        public uint SiteplanUSerButtonPosY { get; set; }
        /// <summary>
        /// static symbol or dynamic color
        /// </summary>
        public bool SiteplanUserButtonStatic { get; set; }
        /// <summary>
        /// Name of element displayed on siteplan
        /// </summary>
        public bool SiteplanUserButtonDispName { get; set; }
        /// <summary>
        /// Description to be displayed on siteplan
        /// </summary>
        public bool SiteplanUserButtonDispDesc { get; set; }
        /// <summary>
        /// Description of userbutton
        /// </summary>
        public string SiteplanUserButtonDescription { get; set; }
        /// <summary>
        /// x coordinate for description text
        /// </summary>
        public int SiteplanUserButtonDescriptionPosX { get; set; }
        /// <summary>
        /// y coordinate for description text
        /// </summary>
        public int SiteplanUserButtonDescriptionPosY { get; set; }

        #endregion
        #region ICloneable Member

        /// <summary>
        /// Every property is a value type or a string, so MemberwiseClone already yields a copy
        /// that can be edited independently.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
