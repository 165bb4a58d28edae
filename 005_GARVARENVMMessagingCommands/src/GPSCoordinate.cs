using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Represents a GPS Coordinate and GPS altitude, longitude, and latitude 
    /// values. The Longitude and Latitude are measured in decimal degrees. 
    /// Measured in meters above sea level, the altitude (also known as "elevation"
    /// or "height") value also accompanies the Geographic Coordinate.
    /// </summary>
    [Serializable]
    public class GPSCoordinate : ICloneable
    {
        /// <summary>
        /// Decimal degrees: longitude ranges from -180 to 180, latitude from -90 to 90; altitude is
        /// in meters.
        /// </summary>
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double Altitude { get; set; }

        public GPSCoordinate(double longitude, double latitude, double altitude)
        {
            Longitude = longitude;
            Latitude = latitude;
            Altitude = altitude;
        }

        /// <summary>
        /// Only value fields exist, so a memberwise copy is a full copy.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
