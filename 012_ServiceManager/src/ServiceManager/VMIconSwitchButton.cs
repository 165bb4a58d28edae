/*
 * A switch button with an icon drawn on its face. After the switch button paints its gradient and
 * text, the disabled image is drawn at the top-left corner if the control is disabled and has one.
 * Otherwise the normal image is drawn, if one is set. The base ForeColor starts transparent, and
 * the new ForeColor property always reports Transparent, while VMButton's handlers still assign
 * state colours to the base property.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ServiceManager
{
    /// <summary>
    ///  Style Icon Switch Button Control.
    /// </summary>
	public class VMIconSwitchButton : VMSwitchButton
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

        public VMIconSwitchButton()
        {
            base.ForeColor = Color.Transparent;
        }

        /// <summary>
        /// Passing true makes the base constructor set radius to 0, so the control clips to square
        /// corners.
        /// </summary>
        public VMIconSwitchButton(bool rectangular)
            : base(rectangular)
        {
            base.ForeColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image icon = null;
            base.OnPaint(e);

            // A disabled control without a disabled image shows the normal image; with neither
            // image set, no icon is drawn.
            if (!this.Enabled && iconDisabled != null)
                icon = iconDisabled;
            else icon = iconNormal;

            if (icon != null)
            {
                e.Graphics.DrawImage(icon, new Point(0, 0));
            }
        }

        #endregion Constructors
    }
}
