/*
 * Resolves a camera FQID to its configuration item, walks the camera's related items and returns a
 * metadata-kind item, or null when none is related.
 */
using VideoOS.Platform;

namespace LorviNex.Background
{
	internal static class MetadataFinder
	{
	    // Find the metadata item for the given camera
		public static Item FindByFQID(FQID fqid)
		{
			Item camera = Configuration.Instance.GetItem(fqid);
			Item metadata = null;
			foreach (Item item in camera.GetRelated())
			{
                Logger.Debug(item.FQID.ToString());
				if (item.FQID.Kind.Equals(Kind.Metadata))
				{
					// With no break, when several metadata items are related, the last one
					// returned by GetRelated wins.
					metadata = item;
				}
			}

		    if (metadata == null)
		        Logger.Debug("No metadata found associated to Camera {0}", camera.Name);
            else
                Logger.Debug("Association found between:", metadata.Name, camera.Name);

			return metadata;
		}
    }
}
