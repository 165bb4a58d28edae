using System;
using System.Collections.Generic;
using System.IO;

namespace LorviNex.Background
{
    /// <summary>
    /// The metadata frames an analytics event carries in its custom data: each frame Base64
    /// encoded and followed by '*'.
    /// </summary>
    internal class OverlayCollection
    {
        private readonly List<Tuple<DateTime, byte[]>> _frames = new List<Tuple<DateTime, byte[]>>();

        public OverlayCollection(string customData)
        {
            if (customData == null)
                return;

            foreach (var part in customData.Split(new[] {'*'}, StringSplitOptions.RemoveEmptyEntries))
            {
                var frame = Convert.FromBase64String(part);
                var general = OverlayParser.ReadGeneral(frame);
                if (general != null)
                    _frames.Add(Tuple.Create(general.Value.datetime.ToDateTime(), frame));
            }
        }

        /// <summary>
        /// The frame nearest in time to dateTime, parsed for the renderer; null when there is none.
        /// </summary>
        public Stream GetStream(DateTime dateTime)
        {
            Tuple<DateTime, byte[]> nearest = null;
            foreach (var frame in _frames)
                if (nearest == null || Math.Abs((frame.Item1 - dateTime).Ticks) < Math.Abs((nearest.Item1 - dateTime).Ticks))
                    nearest = frame;

            return nearest == null ? null : OverlayParser.Parse(nearest.Item2);
        }
    }
}
