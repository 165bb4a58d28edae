/*
 * Describes a named 3D zone on a site plan as a zone type plus a list of Real3DPoint vertices, in
 * a form XML serialization can handle. Clone gives the copy its own list, but the list holds the
 * same Real3DPoint objects as the original's.
 */
#region using

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace GARVAREN.VM.SysConf
{
    [XmlInclude(typeof(Real3DPoint))]
    public class Siteplan3DZone:ICloneable
    {
        #region data
        private Zone3DType siteplan3DZoneType;
        private string siteplan3DZoneName;
        private List<Real3DPoint> siteplan3DZonePolygon;
        #endregion
        #region Properties
        /// <summary>
        /// Type of zone polygon or circle
        /// </summary>
        public Zone3DType Siteplan3DZoneType
        {
            get { return siteplan3DZoneType; }
            set { siteplan3DZoneType = value; }
        }
        /// <summary>
        /// Name of Zone
        /// </summary>
        public string Siteplan3DZoneName
        {
            get { return siteplan3DZoneName; }
            set { siteplan3DZoneName = value; }
        }
        /// <summary>
        /// Polygon of Zone
        /// </summary>
        public List<Real3DPoint> Siteplan3DZonePolygon
        {
            get { return siteplan3DZonePolygon; }
            set { siteplan3DZonePolygon = value; }
        }
        #endregion
        /// <summary>
        /// "new" Siteplan3DZone
        /// </summary>
        public Siteplan3DZone()
        {
            // The polygon starts empty rather than null, so vertices can be added and the list can
            // be enumerated at once.
            siteplan3DZonePolygon = new List<Real3DPoint>();
        }
        #region ICloneable Member

        public object Clone()
        {
            Siteplan3DZone clone = (Siteplan3DZone)this.MemberwiseClone();
            clone.siteplan3DZonePolygon = new List<Real3DPoint>();
            foreach (Real3DPoint point in this.siteplan3DZonePolygon)
            {
                // Adds the same point object, not point.Clone(). Adding or removing vertices in
                // the clone leaves the original alone, but changing a point's coordinates shows in
                // both zones.
                clone.siteplan3DZonePolygon.Add(point);
            }
            return clone;
        }

        #endregion
    }
}
