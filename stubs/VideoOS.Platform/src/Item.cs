// Stand-in for the video management host's SDK (VideoOS.Platform): a configured item (server,
// camera, metadata device). The host relates items with AddRelated; GetRelated returns them.
using System.Collections.Generic;

namespace VideoOS.Platform
{
    public class Item
    {
        private readonly List<Item> _related = new List<Item>();

        public Item(FQID fqid, string name)
        {
            FQID = fqid;
            Name = name;
        }

        public FQID FQID { get; set; }
        public string Name { get; set; }

        public virtual List<Item> GetRelated()
        {
            return new List<Item>(_related);
        }

        public void AddRelated(Item item)
        {
            _related.Add(item);
        }
    }
}
