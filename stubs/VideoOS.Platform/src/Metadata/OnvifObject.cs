// Stand-in for the video management host's SDK (VideoOS.Platform.Metadata): one object of a frame, as ONVIF describes it.
namespace VideoOS.Platform.Metadata
{
    public class OnvifObject
    {
        public OnvifObject(int objectId)
        {
            ObjectId = objectId;
        }

        public int ObjectId { get; }
        public Appearance Appearance { get; set; }
    }
}
