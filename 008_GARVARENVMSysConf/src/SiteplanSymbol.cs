#region using

using System;
using System.Xml.Serialization;

#endregion

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Position and placement of a device symbol on a site plan, including angle, PT segment values
    /// and description text placement.
    /// </summary>
    [XmlInclude(typeof(SymbolDeviceType))]
    [XmlInclude(typeof(SymbolGraphicType))]
    [XmlInclude(typeof(SymbolSize))]
    public class SiteplanSymbol : ICloneable
    {
        #region Properties

        /// <summary>
        /// UID of Device
        /// </summary>
        public uint SymbolDeviceUID { get; set; }
        /// <summary>
        /// Camera, input, output or PT camera
        /// </summary>
        public SymbolDeviceType SymbolDeviceType { get; set; }
        /// <summary>
        /// Symbol of device
        /// </summary>
        public SymbolGraphicType SymbolGraphicType { get; set; }
        /// <summary>
        /// size of symbol
        /// </summary>
        public SymbolSize SymbolSize { get; set; }
        /// <summary>
        /// Position in x
        /// </summary>
        public int SymbolPosX { get; set; }
        /// <summary>
        /// Position in y
        /// </summary>
        public int SymbolPosY { get; set; }
        /// <summary>
        /// Camera view angle
        /// </summary>
        public float SymbolDegree { get; set; }
        /// <summary>
        /// Pan tilt segment angle
        /// </summary>
        public float SymbolCameraSegmentDegree { get; set; }
        /// <summary>
        /// Pan tilt segment distance
        /// </summary>
        public float SymbolCameraSegmentDistance { get; set; }
        /// <summary>
        /// Pan Tilt camera automatically proportional on 3D siteplan
        /// </summary>
        public bool SymbolAutoPos3D { get; set; }

        /// <summary>
        /// Name to be displayed on siteplan
        /// </summary>
        public bool SymbolDispName { get; set; }

        /// <summary>
        /// 	Description to be displayed on siteplan
        /// </summary>
        public bool SymbolDispDesc { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string SymbolDescription { get; set; }

        /// <summary>
        /// x position of description text
        /// </summary>
        public int SymbolDescriptionPosX { get; set; }

        /// <summary>
        /// y position of description text
        /// </summary>
        public int SymbolDescriptionPosY { get; set; }

        #endregion

        /// <summary>
        /// All properties keep their type defaults. Enums start at their zero value, numbers at 0,
        /// and SymbolDescription at null.
        /// </summary>
        public SiteplanSymbol()
        {
        }

        #region ICloneable Member

        /// <summary>
        /// Every property is a value type or a string, so a memberwise copy is independent of the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

    }
}
