/*
 * Decides which semantic IDs of metadata elements are to be filled for privacy, and reduces a set
 * of points to its bounding rectangle.
 */
namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class PrivacyFilling
    {
        public static bool ShouldFill(MetaData.SemanticID id)
        {
            // This settings switch turns filling off for every ID.
            if (SettingsReader.SrvSettings.DisablePrivacyFilling)
                return false;

            // Privacy zones and obscured faces or objects, reversible or irreversible, return
            // true; any other ID returns false.
            switch (id)
            {
                case MetaData.SemanticID.ZonePrivacy:
                case MetaData.SemanticID.ObscuredFaceObj_Current:
                case MetaData.SemanticID.ObscuredObject_Current:
                case MetaData.SemanticID.ZonePrivacy_Irreversible:
                case MetaData.SemanticID.ObscuredObject_Current_Irreversible:
                    return true;
            }

            return false;
        }

        public static void ConvertToRectangle(MetaData.Point[] points, out ushort x, out ushort y, out ushort width, out ushort height)
        {
            ushort minX, minY, maxX, maxY;
            // Starts from the first point, so at least one point is needed; an empty array throws
            // here.
            minX = maxX = points[0].X;
            minY = maxY = points[0].Y;

            foreach (var p in points)
            {
                if (p.X > maxX) maxX = p.X;
                if (p.Y > maxY) maxY = p.Y;
                if (p.X < minX) minX = p.X;
                if (p.Y < minY) minY = p.Y;
            }

            // Example: the points (10,20), (30,5) and (15,40) give x 10, y 5, width 20 and height
            // 35. Because max is never below min, the subtraction cannot go negative.
            width = (ushort) (maxX - minX);
            height = (ushort) (maxY - minY);
            x = minX;
            y = minY;

        }

    }
}
