/*
 * A custom-drawn button that paints a vertical gradient with bevel lines and a dark frame, and
 * clips itself to a rounded-corner region. It implements IButtonControl so a form can take a
 * DialogResult from it. The mouse and keyboard handlers keep three shared flags in step: pushed
 * for the pressed look, hover for the highlighted look, and previouslyPushed to remember that a
 * press began inside. Each handler sets ForeColor and calls Invalidate, and OnPaint chooses the
 * gradient from those flags. Several inherited layout and style properties are hidden or pinned to
 * fixed values.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ServiceManager
{
    /// <summary>
    /// Style Button Control.
    /// </summary>
    public class VMButton : UserControl, IButtonControl
    {
        /// <summary>
        /// Palette shared with subclasses: text colours for the normal, hover, pushed and disabled
        /// states, gradient end colours, and the colours of the top highlight, bottom shadow and
        /// outer frame lines.
        /// </summary>
        protected readonly Color cNormalText = Color.FromArgb(62, 62, 62);
        protected readonly Color cHoverText = Color.FromArgb(38, 48, 61);
        protected readonly Color cPushedText = Color.FromArgb(51, 95, 168);
        protected readonly Color cDisText = Color.FromArgb(132, 132, 132);
        protected readonly Color cNormalBGTop = Color.FromArgb(230, 230, 230);
        protected readonly Color cNormalBGBottom = Color.FromArgb(154, 154, 154);
        protected readonly Color cHoverBGBottom = Color.FromArgb(114, 150, 199);
        protected readonly Color cTopLine = Color.FromArgb(255, 255, 255);
        protected readonly Color cBottomLine = Color.FromArgb(107, 107, 107);
        protected readonly Color cFrame = Color.FromArgb(45, 45, 45);

        protected const float DefaultRadius = 1.0f;

        private DialogResult dialogResult;
        /// <summary>
        /// True while the pointer is over an enabled button that is not pushed; OnPaint then uses
        /// the hover gradient and hover text colour.
        /// </summary>
        protected bool hover;
        private bool pushed;
        /// <summary>
        /// Set when a press starts (left mouse down or Space) and cleared on release, so
        /// OnMouseMove can restore the pushed look when a drag returns inside the button.
        /// </summary>
        private bool previouslyPushed;
        /// <summary>
        /// Subclasses set this to 0 for square corners; only OnResize reads it, so a change shows
        /// up when the region is next rebuilt.
        /// </summary>
        protected float radius = DefaultRadius;
        private bool multiline;

        /// <summary>
        /// Constructs a Modern Button.
        /// </summary>
        public VMButton()
        {
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 7.75F, FontStyle.Bold);
            this.ForeColor = cNormalText;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the value that is returned to the parent form when the button is clicked.
        /// </summary>
        [DefaultValue(DialogResult.None), Category("Behavior")]
        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set
            {
                // Values outside the DialogResult enum are ignored and the previous value stays.
                if (Enum.IsDefined(typeof(DialogResult), value)) dialogResult = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool AutoScroll
        {
            get { return base.AutoScroll; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool Pushed
        {
            get { return pushed; }
            set
            {
                if (pushed != value)
                {
                    pushed = value;
                    // Pushing clears hover so the pushed gradient wins; unpushing leaves hover
                    // unchanged.
                    hover = !pushed && hover;

                    // A disabled button always gets the disabled text colour, pushed or not.
                    if (this.Enabled)
                        this.ForeColor = pushed ? cPushedText : cNormalText;
                    else this.ForeColor = cDisText;

                    this.Invalidate();
                }
            }
        }

        [DefaultValue(false), Category("Appearance")]
        public new bool UseVisualStyleBackColor
        {
            get { return false; }
            set { }
        }

        [DefaultValue(false), Category("Appearance")]
        public bool MultiLine
        {
            get { return multiline; }
            set
            {
                if (multiline != value)
                {
                    multiline = value;

                    this.Invalidate();
                }
            }
        }

        [Bindable(true),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        EditorBrowsable(EditorBrowsableState.Always),
        Localizable(true)]
        public new string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Always returns BorderStyle.None.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = BorderStyle.None; }
        }

        /// <summary>
        /// Always returns FlatStyle.Standard.
        /// </summary>
        [Category("Appearance")]
        public FlatStyle FlatStyle
        {
            get { return FlatStyle.Standard; }
        }

        /// <summary>
        /// Always returns ContentAlignment.MiddleCenter.
        /// </summary>
        [Category("Appearance")]
        public ContentAlignment TextAlign
        {
            get { return ContentAlignment.MiddleCenter; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Size AutoScrollMargin
        {
            get { return base.AutoScrollMargin; }
            set { }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Size AutoScrollMinSize
        {
            get { return base.AutoScrollMinSize; }
            set { }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Notifies the button whether it is the default button so that it can adjust its style accordingly.
        /// </summary>
        /// <param name="value">True if the button is to have the role of the default button on a form.</param>
        public void NotifyDefault(bool value)
        {
        }

        /// <summary>
        /// Generates a Click event wor the button.
        /// </summary>
        public void PerformClick()
        {
            // When disabled nothing happens. Otherwise Click, then a left one-click MouseClick at
            // point 0,0, then the parent form's DialogResult run in that order, so Click handlers
            // finish before the form's result is set.
            if (Enabled)
            {
                OnClick(new EventArgs());
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ApplyDialogResult();
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Disabling also clears hover so the hover gradient is never drawn on a disabled
            // button; enabling keeps the current hover value.
            this.ForeColor = this.Enabled ? cNormalText : cDisText;
            hover = this.Enabled ? hover : false;
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter clicks at once on key down, while Space only shows the pushed look here and
            // clicks on key up.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                PerformClick();
            }
            else if (e.KeyCode == Keys.Space)
            {
                pushed = true;
                previouslyPushed = true;
                this.ForeColor = cPushedText;
                this.Invalidate();
            }

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // PerformClick runs before the flags reset, so handlers still see Pushed as true.
                PerformClick();

                pushed = false;
                previouslyPushed = false;
                this.ForeColor = cNormalText;
                this.Invalidate();
            }

            base.OnKeyUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // A double click counts as one more press so the second click also shows the pushed
            // look; the base handler is not called, so this control does not raise
            // MouseDoubleClick.
            OnMouseDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                pushed = true;
                previouslyPushed = true;
                this.ForeColor = cPushedText;
                this.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Hover shows only when the button is enabled and not pushed.
            hover = this.Enabled && !pushed;
            this.Invalidate();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving clears pushed only if the press began inside the button; a pushed state set
            // through the Pushed property survives the leave.
            pushed = !previouslyPushed && pushed;
            hover = false;
            this.ForeColor = this.Enabled ? cNormalText : cDisText;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left)
            {
                // During a left-button drag the pushed look follows the pointer: off while outside
                // the client area, restored from previouslyPushed while inside.
                if (!ClientRectangle.Contains(PointToClient(Cursor.Position)))
                {
                    pushed = false;
                    this.ForeColor = this.Enabled ? cNormalText : cDisText;
                }
                else
                {
                    pushed = previouslyPushed;
                    this.ForeColor = pushed ? cPushedText : (this.Enabled ? cNormalText : cDisText);
                }

                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    pushed = false;
                    previouslyPushed = false;
                    // Hover is recomputed from the cursor, so a release inside shows the hover
                    // look at once.
                    hover = this.Enabled && ClientRectangle.Contains(PointToClient(Cursor.Position));
                    this.ForeColor = this.Enabled ? cNormalText : cDisText;
                    this.Invalidate();

                    // The parent form's DialogResult is set here only when a DialogResult is set
                    // and the release is inside the button.
                    if (dialogResult != DialogResult.None)
                    {
                        if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                        {
                            ApplyDialogResult();
                        }
                    }
                }
            }
            catch
            { }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            Color foreColor = this.ForeColor;
            // WordEllipsis trims single-line text that does not fit; MultiLine swaps it for
            // WordBreak so long text wraps.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;

            // The frame is one pixel smaller in each direction so DrawRectangle's right and bottom
            // edges stay inside; for a 75x23 button it runs from 0,0 to 74,22.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            LinearGradientBrush brush = null;

            Pen penTopLine = new Pen(cTopLine, 1.0f);
            Pen penBottomLine = new Pen(cBottomLine, 1.0f);
            Pen penExternalOutline = new Pen(cFrame, 1.0f);

            if (multiline)
                flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

            // Pushed takes priority over hover; the pushed gradient is the normal one reversed,
            // dark at the top and light at the bottom.
            if (pushed)
            {
                brush = new LinearGradientBrush(this.ClientRectangle, cNormalBGBottom, cNormalBGTop, LinearGradientMode.Vertical);
            }
            else if (hover)
            {
                foreColor = cHoverText;
                brush = new LinearGradientBrush(this.ClientRectangle, cNormalBGTop, cHoverBGBottom, LinearGradientMode.Vertical);
            }
            else
            {
                brush = new LinearGradientBrush(this.ClientRectangle, cNormalBGTop, cNormalBGBottom, LinearGradientMode.Vertical);
            }

            penExternalOutline.Alignment = PenAlignment.Inset;
            brush.WrapMode = WrapMode.TileFlipX;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
            // A white line on row 1 and a grey line on row Height-2 form a raised bevel inside the
            // frame; for a 23-pixel-high button they sit on rows 1 and 21.
            e.Graphics.DrawLine(penTopLine, new Point(0, 1), new Point(this.Width, 1));
            e.Graphics.DrawLine(penBottomLine, new Point(0, this.Height - 2), new Point(this.Width, this.Height - 2));
            e.Graphics.DrawRectangle(penExternalOutline, rect);

            // Uses the local foreColor, which is the hover colour while hovered and ForeColor
            // otherwise.
            TextRenderer.DrawText(e.Graphics, Text, this.Font, ClientRectangle, foreColor, flags);

            brush.Dispose();
            penTopLine.Dispose();
            penBottomLine.Dispose();
            penExternalOutline.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            GraphicsPath gp = null;

            base.OnResize(e);

            // The clip region is rebuilt from the new client size on every resize so the rounded
            // outline always matches the bounds; the old region is disposed before being replaced.
            gp = GetRoundedRect(this.ClientRectangle, this.radius);

            try
            {
                if (this.Region != null) this.Region.Dispose();
            }
            catch { }

            this.Region = new Region(gp);
            gp.Dispose();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        #endregion Protected Methods

        #region Private Methods

        private void ApplyDialogResult()
        {
            // FindForm is null while the button is not on a form, and then nothing is set.
            Form form = FindForm();
            if (form != null && dialogResult != DialogResult.None)
                form.DialogResult = dialogResult;
        }

        private GraphicsPath GetRoundedRect(Rectangle rect, float radius)
        {
            // Traces the outline clockwise from quarter arcs inside a square of side 2*radius
            // placed at each corner: top-left from 180 degrees, top-right from 270, bottom-right
            // from 0 and bottom-left from 90, and CloseFigure joins them. With radius 1 on a 75x23
            // rectangle the squares sit at 0,0, 73,0, 73,21 and 0,21.
            float diameter = radius * 2;
            RectangleF arc = new RectangleF(rect.Location, new SizeF(diameter, diameter));
            GraphicsPath gp = new GraphicsPath();

            if (radius > 0)
            {
                gp.AddArc(arc, 180, 90);

                arc.X = rect.Right - diameter;
                gp.AddArc(arc, 270, 90);

                arc.Y = rect.Bottom - diameter;
                gp.AddArc(arc, 0, 90);

                arc.X = rect.Left;
                gp.AddArc(arc, 90, 90);
            }
            else
            {
                // A radius of 0 or less gives a plain rectangle.
                gp.AddRectangle(rect);
            }

            gp.CloseFigure();

            return gp;
        }

        #endregion Private Methods
    }
}
