// Stand-in for the video management host's SDK (VideoOS.Platform.Client): a plug-in's entry in
// the client's options dialog. The host shows GenerateUserControl's page and calls SaveChanges
// when the user saves.
using System;

namespace VideoOS.Platform.Client
{
    public abstract class OptionsDialogPlugin
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();
        public abstract OptionsDialogUserControl GenerateUserControl();
        public abstract bool SaveChanges();
    }
}
