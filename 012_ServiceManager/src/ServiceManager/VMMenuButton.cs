/*
 * Holds two drop-down menu controls. VMMenuButton is a switch button that opens a
 * ToolStripDropDownMenu on left mouse down, either below itself or above itself depending on
 * DownMenu. It stays checked while the menu is open, unchecks when the menu closes, and passes
 * each clicked item's text and tag to MenuItemClick. VMArrowButton is a plain button with a small
 * VMArrowMenu docked at its right edge. Choosing an item there copies its text and tag onto the
 * button, and the first item added sets them initially.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ServiceManager
{
    /// <summary>
    /// Style Menu Button Control.
    /// </summary>
    public class VMMenuButton : VMSwitchButton
    {
        /// <summary>
        /// When false, items are inserted at the top and the menu opens above the button, so the
        /// earliest-added item ends up nearest the button.
        /// </summary>
        private bool downMenu = true;
        /// <summary>
        /// True until the first upward opening, which needs an extra show-and-hide pass.
        /// </summary>
        private bool firstClick = true;

        public delegate void MenuItemClickEventHandler(string text, object tag);

        public event MenuItemClickEventHandler MenuItemClick;

        /// <summary>
        /// One drop-down per button, created with it and reused for every opening.
        /// </summary>
        private ToolStripDropDownMenu dropDown = new ToolStripDropDownMenu();

        #region Public Properties

        [DefaultValue(true), Category("Appearance")]
        public bool ShowCheckMargin
        {
            get { return dropDown.ShowCheckMargin; }
            set { dropDown.ShowCheckMargin = value; }
        }
        
        [DefaultValue(true), Category("Behavior")]
        public bool DownMenu
        {
            get { return downMenu; }
            set { downMenu = value; }
        }
        
        #endregion Public Properties

        #region Constructors

        public VMMenuButton()
            : base(false)
        {
            dropDown.DropShadowEnabled = true;
            // Both margins start off; ShowCheckMargin can turn the check margin back on.
            dropDown.ShowCheckMargin = false;
            dropDown.ShowImageMargin = false;
            dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
            dropDown.ItemClicked += new ToolStripItemClickedEventHandler(dropDown_ItemClicked);
        }

        #endregion Constructors

        #region Public Methods

        public void AddMenuItem(string text, object tag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Tag = tag;

            // With DownMenu false, items added A, B, C read C, B, A from the top; changing
            // DownMenu later does not reorder existing items.
            if (downMenu)
                dropDown.Items.Add(item);
            else dropDown.Items.Insert(0, item);
        }

        /// <summary>
        /// The item is added as given, so its own Text and Tag are what MenuItemClick reports.
        /// </summary>
        public void AddMenuItem(ToolStripItem item)
        {
            if (downMenu)
                dropDown.Items.Add(item);
            else dropDown.Items.Insert(0, item);
        }

        public void ClearMenuItems()
        {
            dropDown.Items.Clear();
        }
        #endregion Public Methods

        #region Protected Methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (downMenu)
                {
                    // Places the menu's top-left corner at the button's bottom-left corner.
                    dropDown.Show(this, new Point(0, this.Height));
                }
                else
                {
                    // to get the right size for this first time few needed
                    if (firstClick)
                    {
                        dropDown.Show(this, new Point(0, -dropDown.Height));
                        dropDown.Hide();
                        firstClick = false;
                    }
                    // With a measured menu height of 70, the menu is placed at y = -70 relative to
                    // the button, so its bottom edge meets the button's top edge.
                    dropDown.Show(this, new Point(0, -dropDown.Height));
                }
            }

            // The base handler runs after the menu is shown and sets the pushed look.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A release never toggles here: inside it sets Checked true, and so Pushed; outside it
        /// restores the pushed look from Checked. The base handlers are not called, so
        /// CheckedChanged is not raised and no dialog result is applied.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ClientRectangle.Contains(e.Location))
                {
                    Checked = true;
                }
                else
                {
                    this.ForeColor = this.Enabled ? cNormalText : cDisText;
                    Pushed = Checked;
                }
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Closing the menu by any means unchecks the button, and the Checked setter also clears
        /// its pushed look.
        /// </summary>
        private void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Checked = false;
        }

        private void dropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (MenuItemClick != null)
                MenuItemClick(e.ClickedItem.Text, e.ClickedItem.Tag);
        }

        #endregion Private Methods
    }

    #region class VMArrowButton
    /// <summary>
    /// Style Arrow Button Control.
    /// </summary>
    public class VMArrowButton : VMButton
    {
        /// <summary>
        /// The arrow part is a child control, so presses on it open the menu while presses
        /// elsewhere act on the outer button.
        /// </summary>
        private VMArrowMenu menu = new VMArrowMenu();

        #region Public Properties

        [DefaultValue(true), Category("Behavior")]
        public bool DownMenu
        {
            get { return menu.DownMenu; }
            set
            {
                if (menu.DownMenu != value)
                {
                    menu.DownMenu = value;
                    this.Invalidate();
                }
            }
        }

        #endregion Public Properties

        #region Constructors

        public VMArrowButton()
        {
            menu.MenuItemClick += new VMMenuButton.MenuItemClickEventHandler(menu_MenuItemClick);
            this.Controls.Add(menu);
        }

        #endregion Constructors

        #region Public Methods

        public void AddMenuItem(string text, object tag)
        {
            // Only an item added while Tag is null becomes the initial text and tag; if that
            // item's tag is null, the next item added overwrites them again.
            if (this.Tag == null)
            {
                Text = text;
                this.Tag = tag;
            }

            menu.AddMenuItem(text, tag);
        }

        public void AddMenuItem(ToolStripMenuItem item)
        {
            if (this.Tag == null)
            {
                Text = item.Text;
                this.Tag = item.Tag;
            }

            menu.AddMenuItem(item);
        }

        public void ClearMenuItems()
        {
            // Clearing leaves the button's current Text and Tag as they are.
            menu.ClearMenuItems();
        }
        #endregion Public Methods

        #region Protected Methods

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the arrow part 2 pixels inside the right, top and bottom edges; on a 100x24
            // button the 20-pixel-wide menu sits at x 78, y 2, with height 20.
            menu.Location = new Point(Width - (menu.Width + 2), 2);
            menu.Height = this.Height - 4;
        }

        #endregion Protected Methods

        #region Private Methods

        private void menu_MenuItemClick(string text, object tag)
        {
            // The chosen item becomes the outer button's own text and tag.
            Text = text;
            this.Tag = tag;
            this.Invalidate();
        }

        #endregion Private Methods

        #region private class VMArrowMenu

        private class VMArrowMenu : VMMenuButton
        {
            #region Constructors

            public VMArrowMenu()
            {
                // Width is fixed here; height comes from the owner's OnResize.
                Width = 20;
            }

            #endregion Constructors

            #region Protected Methods

            /// <summary>
            /// Replaces the inherited painting with just the normal gradient and an arrow, so this
            /// part shows no text, frame, bevel, or pushed or hover gradient.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, cNormalBGTop, cNormalBGBottom, LinearGradientMode.Vertical);
                brush.WrapMode = WrapMode.TileFlipX;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
                DrawArrow(e.Graphics);
                brush.Dispose();
            }

            #endregion Protected Methods

            #region Private Methods

            private void DrawArrow(Graphics g)
            {
                int w = 10;
                int h = 10;

                // Centres a 10x10 triangle; on a 20x20 control x1 is 5, x2 is 10, x3 is 15, y1 is
                // 5 and y2 is 15. DownMenu makes it point down, otherwise up, and the fourth point
                // repeats the first.
                int x1 = (Width - w) / 2;
                int x3 = x1 + w;
                int x2 = Width / 2;

                int y1 = (Height - h) / 2;
                int y2 = y1 + h;

                Point[] triangle = new Point[4];

                // The arrow takes ForeColor, which the inherited handlers switch between the
                // normal, pushed and disabled text colours.
                SolidBrush brush = new SolidBrush(this.ForeColor);

                if (DownMenu)
                {
                    triangle = new Point[] { new Point(x1, y1), new Point(x3, y1), new Point(x2, y2), new Point(x1, y1) };
                }
                else
                {
                    triangle = new Point[] { new Point(x1, y2), new Point(x3, y2), new Point(x2, y1), new Point(x1, y2) };
                }

                g.FillPolygon(brush, triangle);

                brush.Dispose();
            }

            #endregion Private Methods
        }

        #endregion private class VMArrowMenu
    }
    #endregion class VMArrowButton
}
