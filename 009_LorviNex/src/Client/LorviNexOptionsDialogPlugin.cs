/*
 * Provides the options page for the overlay settings. GenerateUserControl loads the configuration
 * stored for the background plug-in into a new page. SaveChanges writes the page's configuration
 * back under the same plug-in id and broadcasts PropertiesUpdated. The background plug-in passed
 * in is used only for the id the options are stored under.
 */
using System;
using LorviNex.Background;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace LorviNex.Client
{
    /// <summary>
    /// The plug-in's page in the client's options dialog. Saving stores the page's configuration
    /// and sends PropertiesUpdated, so the background plug-in reloads it.
    /// </summary>
    public class LorviNexOptionsDialogPlugin : OptionsDialogPlugin
    {
        private readonly LorviNexBackgroundPlugin _backgroundPlugin;
        private LorviNexOptionsDialogUserControl _userControl;

        public LorviNexOptionsDialogPlugin(LorviNexBackgroundPlugin backgroundPlugin)
        {
            _backgroundPlugin = backgroundPlugin;
        }

        public override Guid Id
        {
            get { return LorviNexDefinition.LorviNexOptionsDialog; }
        }

        public override string Name
        {
            get { return "LorviNex"; }
        }

        public override void Init()
        {
        }

        public override void Close()
        {
            if (_userControl != null)
                _userControl.Close();
            // Dropping the page means a later SaveChanges without a new GenerateUserControl saves
            // nothing.
            _userControl = null;
        }

        public override OptionsDialogUserControl GenerateUserControl()
        {
            _userControl = new LorviNexOptionsDialogUserControl();
            _userControl.Init();
            _userControl.Configuration = OverlayConfiguration.Load(_backgroundPlugin);
            return _userControl;
        }

        public override bool SaveChanges()
        {
            // If no page was generated, there is nothing to save, and the call still reports
            // success.
            if (_userControl == null)
                return true;

            _userControl.Configuration.Save(_backgroundPlugin);
            EnvironmentManager.Instance.SendMessage(new Message(LorviNexDefinition.PropertiesUpdated));
            return true;
        }
    }
}
