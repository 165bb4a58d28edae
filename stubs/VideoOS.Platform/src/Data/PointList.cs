// Stand-in for the video management host's SDK (VideoOS.Platform.Data): the points of an analytics polygon.
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    public class PointList : List<TPoint>
    {
    }
}
