/*
 * An icon button that can also draw a second, highlight image. After the inherited painting draws
 * the face and the normal or disabled icon, the highlight image is drawn over them at the top-left
 * corner. This happens only while the control is enabled, Highlighted is true and an image is set.
 * Changing Highlighted repaints, but setting IconHighlight waits for the next paint.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceManager
{
    /// <summary>
    /// Style Highlight Button Control.
    /// </summary>
	public class VMHighlightButton : VMIconButton
	{
        private Image iconHighlight = null;
        private bool highlighted = false;
        #region Public Properties

        [DefaultValue(false), Category("Behavior")]
        public bool Highlighted
        {
            get { return highlighted; }
            set
            {
                if(highlighted != value)
                {
                    highlighted = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(null), Category("Appearance")]
        public Image IconHighlight
        {
            get { return iconHighlight; }
            set { iconHighlight = value; }
        }

        #endregion Public Properties

        #region Constructors

        public VMHighlightButton()
        {
        }

        #endregion Constructors

        #region Protected Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.Enabled && highlighted && iconHighlight != null && this.Enabled)
            {
                e.Graphics.DrawImage(iconHighlight, new Point(0, 0));
            }
        }

        #endregion Protected Methods
    }
}
