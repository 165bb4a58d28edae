/*
 * Holds the overlay display options and stores them by XML serialization under the background
 * plug-in's id. Load reads the user entry, or uses the defaults when there is none. It then checks
 * the shared entry for AllowUnveilPrivacy and forces UnveilPrivacy off when that is not allowed.
 * Save serializes the whole object back into the user entry.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using LorviNex.Background;
using VideoOS.Platform;

namespace LorviNex
{
    /// <summary>
    /// The overlay options, kept as XML in the host's options store under the background plug-in's
    /// id: the user's own options, and a shared entry in which an administrator allows
    /// (AllowUnveilPrivacy) lifting the privacy veil.
    /// </summary>
    public class OverlayConfiguration
    {
        public const int MinFontSize = 5;
        public const int MaxFontSize = 20;

        private int _fontSize = 9;
        /// <summary>
        /// This is a private field with no public property, so XmlSerializer never stores it. Each
        /// Load recomputes it from the shared entry.
        /// </summary>
        private bool _canEditPrivacy;

        /// <summary>
        /// Every display option starts on and UnveilPrivacy off. XmlSerializer runs this
        /// constructor, so elements missing from stored XML keep these values.
        /// </summary>
        public OverlayConfiguration()
        {
            EnableOverlays = true;
            ShowDetectionZones = true;
            DrawTextInserts = true;
            ShowHiddenOverlays = true;
            ShowObjectTraces = true;
            ShowPreAlarmObjects = true;
            ShowSleepingObjects = true;
        }

        public bool EnableOverlays { get; set; }
        public bool ShowDetectionZones { get; set; }
        public bool DrawTextInserts { get; set; }
        public bool ShowHiddenOverlays { get; set; }
        public bool ShowObjectTraces { get; set; }
        public bool ShowPreAlarmObjects { get; set; }
        public bool ShowSleepingObjects { get; set; }
        public bool UnveilPrivacy { get; set; }

        /// <summary>
        /// Kept within 5 to 20, the range of the options page.
        /// </summary>
        public int FontSize
        {
            get { return _fontSize; }
            // Out-of-range values are clamped, not rejected: 3 becomes 5 and 25 becomes 20. This
            // also applies to stored values XmlSerializer sets.
            set { _fontSize = Math.Max(MinFontSize, Math.Min(MaxFontSize, value)); }
        }

        /// <summary>
        /// Privacy shapes are drawn (veiled) unless the privacy is unveiled.
        /// </summary>
        public bool ShowPrivacyOverlays
        {
            get { return !UnveilPrivacy; }
        }

        public bool ShouldShowAnyOverlay
        {
            get { return EnableOverlays; }
        }

        public bool CanEditPrivacy()
        {
            return _canEditPrivacy;
        }

        public static OverlayConfiguration Load(LorviNexBackgroundPlugin plugin)
        {
            var node = Configuration.Instance.GetOptionsConfiguration(plugin.Id, true);
            var configuration = node == null
                ? new OverlayConfiguration()
                : (OverlayConfiguration) new XmlSerializer(typeof(OverlayConfiguration)).Deserialize(new XmlNodeReader(node));

            var shared = Configuration.Instance.GetOptionsConfiguration(plugin.Id, false);
            var allow = shared == null ? null : shared.SelectSingleNode("//AllowUnveilPrivacy");
            // Only the exact text "true" after trimming grants the permission; "True" or "1" do
            // not. A missing shared entry or element denies it.
            configuration._canEditPrivacy = allow != null && allow.InnerText.Trim() == "true";
            if (!configuration._canEditPrivacy)
                configuration.UnveilPrivacy = false;
            return configuration;
        }

        public void Save(LorviNexBackgroundPlugin plugin)
        {
            var document = new XmlDocument();
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(OverlayConfiguration)).Serialize(writer, this);
                document.LoadXml(writer.ToString());
            }
            Configuration.Instance.SaveOptionsConfiguration(plugin.Id, true, document.DocumentElement);
        }
    }
}
