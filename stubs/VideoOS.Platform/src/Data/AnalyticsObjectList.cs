// Stand-in for the video management host's SDK (VideoOS.Platform.Data): the objects of an analytics event.
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    public class AnalyticsObjectList : List<AnalyticsObject>
    {
    }
}
