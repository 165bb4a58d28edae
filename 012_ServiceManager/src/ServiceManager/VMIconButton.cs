using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ServiceManager
{
    /// <summary>
    /// Style Icon Button Control.
    /// </summary>
    public class VMIconButton : VMButton
    {
        protected Image iconNormal = null;
        protected Image iconDisabled = null;

        #region Public Properties

        /// <summary>
        /// This property is ReadOnly in this control.
        /// </summary>
        [ReadOnly(true)]
        new public Color ForeColor
        {
            // Always reports Transparent; the base colour is set in the constructor and the icon
            // carries the appearance.
            get { return Color.Transparent; }
        }

        /// <summary>
        /// Gets or sets the icon normal state.
        /// </summary>
        [DefaultValue(null), Category("Appearance")]
        public Image IconNormal
        {
            get { return iconNormal; }
            set { iconNormal = value; }
        }

        /// <summary>
        /// Gets or sets the icon disabled state.
        /// </summary>
        [DefaultValue(null), Category("Appearance")]
        public Image IconDisabled
        {
            get { return iconDisabled; }
            set { iconDisabled = value; }
        }

        #endregion Public Properties

        #region Constructors

        public VMIconButton()
        {
            base.ForeColor = Color.Transparent;
        }

        #endregion Constructors

        #region Protected Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            Image icon = null;
            // The gradient background is painted first, then the icon over it at the top-left
            // without scaling.
            base.OnPaint(e);

            // Falls back to the normal icon when disabled and no disabled icon is set.
            if (!this.Enabled && iconDisabled != null)
                icon = iconDisabled;
            else icon = iconNormal;

            if (icon != null)
            {
                e.Graphics.DrawImage(icon, new Point(0, 0));
            }
        }

        #endregion Protected Methods
    }
}
