// Stand-in for the video management host's SDK (VideoOS.Platform): where an item stands in the tree.
namespace VideoOS.Platform
{
    public enum FolderType
    {
        No,
        SystemDefined,
        UserDefined
    }
}
