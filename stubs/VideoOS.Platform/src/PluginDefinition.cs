// Stand-in for the video management host's SDK (VideoOS.Platform): what a plug-in assembly
// gives the host that loads it.
using System;
using System.Collections.Generic;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;

namespace VideoOS.Platform
{
    public abstract class PluginDefinition
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();

        public virtual List<BackgroundPlugin> BackgroundPlugins
        {
            get { return new List<BackgroundPlugin>(); }
        }

        public virtual List<OptionsDialogPlugin> OptionsDialogPlugins
        {
            get { return new List<OptionsDialogPlugin>(); }
        }
    }
}
