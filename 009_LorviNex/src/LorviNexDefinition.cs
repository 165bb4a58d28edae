/*
 * Registers the plug-in with the video client. Init creates one background plug-in and one options
 * page bound to it, and exposes them through the BackgroundPlugins and OptionsDialogPlugins lists;
 * Close empties both lists. The options-dialog GUID is the Id the options page reports, and
 * PropertiesUpdated is the message name that page sends after saving.
 */
using System;
using System.Collections.Generic;
using LorviNex.Client;
using VideoOS.Platform;
using VideoOS.Platform.Background;
using VideoOS.Platform.Client;

namespace LorviNex
{
    /// <summary>
    /// What the video client loads: the background plug-in that draws the overlays and the options
    /// page that edits them.
    /// </summary>
    public class LorviNexDefinition : PluginDefinition
    {
        public static readonly Guid LorviNexPluginId = new Guid("6b1d3f0e-2c4a-4e57-9a3b-84600c0de001");
        public static readonly Guid LorviNexBackgroundPlugin = new Guid("6b1d3f0e-2c4a-4e57-9a3b-84600c0de002");
        public static readonly Guid LorviNexOptionsDialog = new Guid("6b1d3f0e-2c4a-4e57-9a3b-84600c0de003");

        /// <summary>
        /// Sent when the options are saved; the background plug-in reloads them.
        /// </summary>
        public static readonly string PropertiesUpdated = "LorviNex.PropertiesUpdated";

        private readonly List<BackgroundPlugin> _backgroundPlugins = new List<BackgroundPlugin>();
        private readonly List<OptionsDialogPlugin> _optionsDialogPlugins = new List<OptionsDialogPlugin>();

        public override Guid Id
        {
            get { return LorviNexPluginId; }
        }

        public override string Name
        {
            get { return "LorviNex"; }
        }

        public override void Init()
        {
            var backgroundPlugin = new global::LorviNex.Background.LorviNexBackgroundPlugin();
            _backgroundPlugins.Add(backgroundPlugin);
            // The options page gets this same background plug-in instance, so loading and saving
            // use one id.
            _optionsDialogPlugins.Add(new LorviNexOptionsDialogPlugin(backgroundPlugin));
        }

        public override void Close()
        {
            // Clearing drops both parts; a later Init adds new instances.
            _backgroundPlugins.Clear();
            _optionsDialogPlugins.Clear();
        }

        public override List<BackgroundPlugin> BackgroundPlugins
        {
            get { return _backgroundPlugins; }
        }

        public override List<OptionsDialogPlugin> OptionsDialogPlugins
        {
            get { return _optionsDialogPlugins; }
        }
    }
}
