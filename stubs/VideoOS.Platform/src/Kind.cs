// Stand-in for the video management host's SDK (VideoOS.Platform): the kinds of items.
using System;

namespace VideoOS.Platform
{
    public static class Kind
    {
        public static readonly Guid Server = new Guid("5a2e7b1c-0e1f-4b6c-9d6e-3f2a1b7c0001");
        public static readonly Guid Camera = new Guid("5a2e7b1c-0e1f-4b6c-9d6e-3f2a1b7c0002");
        public static readonly Guid Metadata = new Guid("5a2e7b1c-0e1f-4b6c-9d6e-3f2a1b7c0003");
    }
}
