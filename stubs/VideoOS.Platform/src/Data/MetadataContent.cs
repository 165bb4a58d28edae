// Stand-in for the video management host's SDK (VideoOS.Platform.Data): one metadata packet as
// a source hands it out.
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    public class MetadataContent
    {
        private readonly MetadataStream _stream;

        public MetadataContent(MetadataStream stream)
        {
            _stream = stream;
        }

        public MetadataStream GetMetadataStream()
        {
            return _stream;
        }
    }
}
