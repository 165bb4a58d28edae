// Stand-in for the video management host's SDK (VideoOS.Platform): the host's configuration.
// The host adds its items with AddItem; plug-in options are kept per plug-in id, one store for
// the user and one shared, as XML.
using System;
using System.Collections.Generic;
using System.Xml;

namespace VideoOS.Platform
{
    public class Configuration
    {
        public static Configuration Instance { get; } = new Configuration();

        private readonly object _lock = new object();
        private readonly List<Item> _items = new List<Item>();
        private readonly Dictionary<Tuple<Guid, bool>, XmlNode> _options = new Dictionary<Tuple<Guid, bool>, XmlNode>();

        public Configuration()
        {
            ServerFQID = new FQID(new ServerId("XP", "127.0.0.1", 80, Guid.NewGuid()), Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.Server);
        }

        public FQID ServerFQID { get; set; }

        public void AddItem(Item item)
        {
            lock (_lock) _items.Add(item);
        }

        public Item GetItem(FQID fqid)
        {
            lock (_lock) return _items.Find(i => i.FQID.Equals(fqid));
        }

        public List<Item> GetItemsByKind(Guid kind)
        {
            lock (_lock) return _items.FindAll(i => i.FQID.Kind == kind);
        }

        public XmlNode GetOptionsConfiguration(Guid pluginId, bool userSpecific)
        {
            XmlNode node;
            lock (_lock) _options.TryGetValue(Tuple.Create(pluginId, userSpecific), out node);
            return node == null ? null : node.CloneNode(true);
        }

        public void SaveOptionsConfiguration(Guid pluginId, bool userSpecific, XmlNode configuration)
        {
            lock (_lock) _options[Tuple.Create(pluginId, userSpecific)] = configuration.CloneNode(true);
        }
    }
}
