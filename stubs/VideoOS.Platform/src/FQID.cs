// Stand-in for the video management host's SDK (VideoOS.Platform): the identity of an item.
using System;

namespace VideoOS.Platform
{
    public class FQID
    {
        public FQID() { }

        public FQID(ServerId serverId, Guid parentId, Guid objectId, FolderType folderType, Guid kind)
        {
            ServerId = serverId;
            ParentId = parentId;
            ObjectId = objectId;
            FolderType = folderType;
            Kind = kind;
        }

        public ServerId ServerId { get; set; }
        public Guid ParentId { get; set; }
        public Guid ObjectId { get; set; }
        public FolderType FolderType { get; set; }
        public Guid Kind { get; set; }
        public string ObjectIdString { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as FQID;
            return other != null && other.ObjectId == ObjectId && other.Kind == Kind;
        }

        public override int GetHashCode()
        {
            return ObjectId.GetHashCode() ^ Kind.GetHashCode();
        }

        public override string ToString()
        {
            return "FQID: Kind=" + Kind + ", ObjectId=" + ObjectId;
        }
    }
}
