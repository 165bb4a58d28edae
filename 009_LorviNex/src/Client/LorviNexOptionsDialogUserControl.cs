/*
 * Shows overlay display settings in a platform options panel. The Configuration property moves an
 * OverlayConfiguration into and out of the designer's checkboxes and font-size spinner. The
 * enable-overlays checkbox controls the other options through the EnableOverlays setter, both when
 * code sets it and when the user clicks it. The privacy checkbox can be used only when the
 * incoming configuration's CanEditPrivacy returns true.
 */
using System;
using VideoOS.Platform.Client;

namespace LorviNex.Client {
    public partial class LorviNexOptionsDialogUserControl : OptionsDialogUserControl {
        public LorviNexOptionsDialogUserControl() {
            InitializeComponent();
        }

        public override void Init() {
        }

        public override void Close() {
        }

        /// <summary>
        /// The setter also enables or disables the six sub-option checkboxes and the font spinner,
        /// and sets every sub-option to the same checked state. Turning overlays back on therefore
        /// re-checks all six. Setting enableOverlays.Checked to a new value fires CheckedChanged,
        /// which runs this setter once more with the same value. That second pass changes nothing,
        /// so the recursion stops.
        /// </summary>
        public bool EnableOverlays
        {
            get => enableOverlays.Checked;
            set { enableOverlays.Checked = value;
                showDetectionZones.Enabled = value;
                drawTextInserts.Enabled = value;
                showHiddenOverlays.Enabled = value;
                showObjectTraces.Enabled = value;
                showPreAlarmObjects.Enabled = value;
                showSleepingObjects.Enabled = value;
                fontSize.Enabled = value;
                ShowDetectionZones = value;
                DrawTextInserts = value;
                ShowHiddenOverlays = value;
                ShowObjectTraces = value;
                ShowPreAlarmObjects = value;
                ShowSleepingObjects = value;
            }
        }

        bool ShowDetectionZones
        {
            get => showDetectionZones.Checked;
            set => showDetectionZones.Checked = value;
        }

        bool DrawTextInserts
        {
            get => drawTextInserts.Checked;
            set => drawTextInserts.Checked = value;
        }

        int FontSize
        {
            get => (int)fontSize.Value;
            // The NumericUpDown throws if the value is outside the designer's range of 5 to 20.
            set => fontSize.Value = value;
        }

        bool ShowHiddenOverlays
        {
            get => showHiddenOverlays.Checked;
            set => showHiddenOverlays.Checked = value;
        }

        bool ShowObjectTraces
        {
            get => showObjectTraces.Checked;
            set => showObjectTraces.Checked = value;
        }

        bool ShowPreAlarmObjects
        {
            get => showPreAlarmObjects.Checked;
            set => showPreAlarmObjects.Checked = value;
        }

        bool ShowSleepingObjects
        {
            get => showSleepingObjects.Checked;
            set => showSleepingObjects.Checked = value;
        }

        bool UnveilPrivacy
        {
            get => unveilPrivacy.Checked;
            set => unveilPrivacy.Checked = value;
        }

        public OverlayConfiguration Configuration
        {
            // Each read builds a fresh snapshot from the current control states.
            get => new OverlayConfiguration()
            {
                EnableOverlays = enableOverlays.Checked,
                ShowDetectionZones = showDetectionZones.Checked,
                DrawTextInserts = drawTextInserts.Checked,
                ShowHiddenOverlays = showHiddenOverlays.Checked,
                ShowObjectTraces = showObjectTraces.Checked,
                ShowPreAlarmObjects = showPreAlarmObjects.Checked,
                ShowSleepingObjects = showSleepingObjects.Checked,
                FontSize = (int)fontSize.Value,
                UnveilPrivacy = unveilPrivacy.Checked
            };
            // EnableOverlays is applied first because it overwrites every sub-option. The stored
            // values then replace those. For example, EnableOverlays true with ShowObjectTraces
            // false leaves traces unchecked.
            set
            {
                EnableOverlays = value.EnableOverlays;
                ShowDetectionZones = value.ShowDetectionZones;
                DrawTextInserts = value.DrawTextInserts;
                ShowHiddenOverlays = value.ShowHiddenOverlays;
                ShowObjectTraces = value.ShowObjectTraces;
                ShowPreAlarmObjects = value.ShowPreAlarmObjects;
                ShowSleepingObjects = value.ShowSleepingObjects;
                FontSize = value.FontSize;

                // When privacy is not editable, the box is disabled and cleared, so the getter
                // then reports UnveilPrivacy as false.
                if (value.CanEditPrivacy())
                {
                    unveilPrivacy.Enabled = true;
                    unveilPrivacy.Checked = value.UnveilPrivacy;
                }
                else
                {
                    unveilPrivacy.Enabled = false;
                    unveilPrivacy.Checked = false;
                }
            }
        }

        /// <summary>
        /// A user click goes through the property setter, so the dependent controls follow it.
        /// </summary>
        private void enableOverlays_CheckedChanged(object sender, EventArgs e)
        {
            EnableOverlays = enableOverlays.Checked;
        }
    }
}
