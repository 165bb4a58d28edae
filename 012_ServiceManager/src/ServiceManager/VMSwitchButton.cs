/*
 * A button that flips a checked state on each left-button release inside it and shows the pushed
 * look while checked. Checked drives VMButton's Pushed, so the pressed appearance persists after
 * release. On mouse leave and during drags outside, the pushed look is restored from the checked
 * state instead of being cleared. CheckedChanged fires only for toggles made by a click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ServiceManager
{
    /// <summary>
    /// Style Switch Button Control.
    /// </summary>
	public class VMSwitchButton : VMButton
	{
        #region Delegates

        public delegate void CheckedChangedEventHandler(object sender, EventArgs e);
        #endregion Delegates

        #region Events

        public event CheckedChangedEventHandler CheckedChanged;

        #endregion Events

        #region Private Fields

        private bool isChecked;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets whether or not the Switch Button is checked.
        /// </summary>
        [DefaultValue(false), Category("Behavior")]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;

                    // Mirroring into Pushed is what keeps a checked button drawn pressed.
                    Pushed = value;

                    this.Invalidate();
                }
            }
        }

        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Constructs a Modern Button.
        /// </summary>
        public VMSwitchButton()
        {
        }

        /// <summary>
        /// Passing true sets radius to 0, so OnResize clips to a plain rectangle.
        /// </summary>
        public VMSwitchButton(bool rectangular)
        {
            if (rectangular)
                radius = 0.0f;
        }

        #endregion Constructors
        #region Protected Methods

        /// <summary>
        /// The base is not called, so VMButton's clearing of pushed on leave is skipped and a
        /// checked button stays pushed; this control does not raise MouseLeave.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left)
            {
                if (!ClientRectangle.Contains(e.Location))
                {
                    this.ForeColor = this.Enabled ? cNormalText : cDisText;
                    // Dragging outside shows the checked state rather than the press in progress.
                    Pushed = isChecked;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base release clears pushed first; the branches below then set it again from the
            // checked state.
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                if (ClientRectangle.Contains(e.Location))
                {
                    // Setting Checked itself raises no event, so changes made from code are
                    // silent.
                    Checked = !isChecked;

                    if (CheckedChanged != null)
                        CheckedChanged(this, new EventArgs());
                }
                else
                {
                    this.ForeColor = this.Enabled ? cNormalText : cDisText;
                    Pushed = isChecked;
                }
            }
        }

        #endregion Protected Methods
    }
}
