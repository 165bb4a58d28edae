/*
 * Display nodes that the renderer paints, one class per shape kind, all derived from ShapeNode.
 * ShapeNode keeps the display header and turns its colour bytes into a Color and a pen. Each node
 * stores its geometry when it is built. draw outlines the shape with a pen whose width follows the
 * image width, and fill paints it solid, falling back to a 1-pixel outline for shapes with no
 * area. The renderer may replace DisplayHeader before calling fill, so the colour is read afresh
 * at each call.
 */
using System;
using System.Drawing;

namespace LorviNex
{
    /// <summary>
    /// The display nodes the renderer builds from the shapes of DisplayNode.cs. draw outlines the
    /// shape with a pen that grows with the image width (x_width); fill paints it solid.
    /// </summary>
    internal abstract class ShapeNode : IDisplayNode
    {
        protected ShapeNode(VMDisplayHeader header)
        {
            DisplayHeader = header;
        }

        /// <summary>
        /// Settable so the renderer can swap in a header with an opaque colour to veil the node.
        /// </summary>
        public VMDisplayHeader DisplayHeader { get; set; }

        protected Color Color
        {
            get
            {
                // The argb bytes are read as alpha, red, green, blue; for example {128, 255, 0, 0}
                // is half-transparent red.
                var argb = DisplayHeader.argb;
                return Color.FromArgb(argb[0], argb[1], argb[2], argb[3]);
            }
        }

        protected Pen CreatePen(int x_width)
        {
            // One pixel per 320 pixels of image width, never under one: a width of 1920 gives 6,
            // 640 gives 2 and 200 gives 1.
            return new Pen(Color, Math.Max(1f, x_width / 320f));
        }

        public abstract void draw(Graphics g, int x_width);
        public abstract void fill(Graphics g);
    }

    /// <summary>An ellipse, or a circle as an ellipse of equal radii.</summary>
    internal sealed class EllipseNode : ShapeNode
    {
        private readonly Rectangle _bounds;

        public EllipseNode(VMEllipse shape) : base(shape.info)
        {
            // The bounds are the centre less each radius, twice the radius wide: cx 100 and rx 30
            // give a left edge of 70 and a width of 60.
            _bounds = new Rectangle(shape.cx - shape.rx, shape.cy - shape.ry, 2 * shape.rx, 2 * shape.ry);
        }

        public EllipseNode(VMCircle shape) : base(shape.info)
        {
            // The same as an ellipse, with the one radius used on both axes.
            _bounds = new Rectangle(shape.cx - shape.r, shape.cy - shape.r, 2 * shape.r, 2 * shape.r);
        }

        public override void draw(Graphics g, int x_width)
        {
            using (var pen = CreatePen(x_width)) g.DrawEllipse(pen, _bounds);
        }

        public override void fill(Graphics g)
        {
            using (var brush = new SolidBrush(Color)) g.FillEllipse(brush, _bounds);
        }
    }

    internal sealed class LineNode : ShapeNode
    {
        private readonly VMLine _shape;

        public LineNode(VMLine shape) : base(shape.info)
        {
            _shape = shape;
        }

        public override void draw(Graphics g, int x_width)
        {
            using (var pen = CreatePen(x_width)) g.DrawLine(pen, _shape.x1, _shape.y1, _shape.x2, _shape.y2);
        }

        public override void fill(Graphics g)
        {
            // A line has no area, so fill draws it; a width of 1 makes CreatePen fall back to its
            // 1-pixel minimum.
            draw(g, 1);
        }
    }

    internal sealed class RectangleNode : ShapeNode
    {
        private readonly VMRectangle _shape;

        public RectangleNode(VMRectangle shape) : base(shape.info)
        {
            _shape = shape;
        }

        public override void draw(Graphics g, int x_width)
        {
            using (var pen = CreatePen(x_width)) g.DrawRectangle(pen, _shape.x, _shape.y, _shape.width, _shape.height);
        }

        public override void fill(Graphics g)
        {
            using (var brush = new SolidBrush(Color)) g.FillRectangle(brush, _shape.x, _shape.y, _shape.width, _shape.height);
        }
    }

    /// <summary>
    /// A polygon, or a polyline when it is not closed.
    /// </summary>
    internal sealed class PolygonNode : ShapeNode
    {
        private readonly Point[] _points;
        private readonly bool _closed;

        public PolygonNode(VMPolygon shape, Point[] points, bool closed) : base(shape.info)
        {
            _points = points;
            _closed = closed;
        }

        public override void draw(Graphics g, int x_width)
        {
            // Fewer than two points make no line, so nothing is drawn.
            if (_points.Length < 2)
                return;
            using (var pen = CreatePen(x_width))
            {
                if (_closed)
                    g.DrawPolygon(pen, _points);
                else
                    g.DrawLines(pen, _points);
            }
        }

        public override void fill(Graphics g)
        {
            // Filling needs at least three points and a closed shape; an open polyline or a
            // shorter polygon is outlined with the thinnest pen instead.
            if (_points.Length < 3 || !_closed)
            {
                draw(g, 1);
                return;
            }
            using (var brush = new SolidBrush(Color)) g.FillPolygon(brush, _points);
        }
    }

    /// <summary>
    /// Text in the area x1..x2, y1..y2, placed by its alignment (0 top left, 1 top right, 2 bottom
    /// left, 3 bottom right, 4 centre) in the font size of the options.
    /// </summary>
    internal sealed class TextAreaNode : ShapeNode
    {
        private readonly VMTextArea _shape;
        private readonly string _text;
        private readonly int _fontSize;

        public TextAreaNode(VMTextArea shape, string text, int fontSize) : base(shape.info)
        {
            _shape = shape;
            _text = text;
            _fontSize = fontSize;
        }

        private RectangleF Area
        {
            // The right and bottom edges are kept at least one pixel past the left and top, so an
            // x2 below x1 still gives a 1-pixel-wide area rather than a negative one.
            get { return RectangleF.FromLTRB(_shape.x1, _shape.y1, Math.Max(_shape.x1 + 1, _shape.x2), Math.Max(_shape.y1 + 1, _shape.y2)); }
        }

        public override void draw(Graphics g, int x_width)
        {
            // Alignments outside 0 to 4 set none of these flags and fall to top left.
            var right = _shape.alignment == 1 || _shape.alignment == 3;
            var bottom = _shape.alignment == 2 || _shape.alignment == 3;
            var centre = _shape.alignment == 4;
            // The size is taken in points, the Font constructor's default unit.
            using (var font = new Font(FontFamily.GenericSansSerif, _fontSize))
            using (var brush = new SolidBrush(Color))
            using (var format = new StringFormat())
            {
                format.Alignment = centre ? StringAlignment.Center : right ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = centre ? StringAlignment.Center : bottom ? StringAlignment.Far : StringAlignment.Near;
                // With a layout rectangle, DrawString wraps the text at the width of Area.
                g.DrawString(_text, font, brush, Area, format);
            }
        }

        public override void fill(Graphics g)
        {
            // Fill, as used for a veil, covers the whole text area rather than just the glyphs.
            using (var brush = new SolidBrush(Color)) g.FillRectangle(brush, Area);
        }
    }
}
