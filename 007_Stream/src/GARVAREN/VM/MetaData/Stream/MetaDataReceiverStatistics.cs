/*
 * Defines the error kinds a metadata receiver can report, and a value-type snapshot of its packet,
 * byte and frame counters.
 */
namespace GARVAREN.VM.MetaData.Stream
{
    public enum MetaDataReceiverError
    {
        Invalid = 0,
        InvalidFrameReceived,
        ReceiverThreadExceptionDetected
    }

    public struct MetaDataReceiverStatistics
    {
        public ulong ReceivedPackets;
        public ulong ReceivedBytes;
        public uint GoodFrames;
        public uint BadFrames;
    }
}
