/*
 * Holds four shading colors, each with a matching solid brush and pen, and uses them to draw
 * three-dimensional borders, two-tone lines and highlighted rectangles on a Graphics surface the
 * caller supplies. Setting a color through its property rebuilds that color's brush and pen, so
 * the drawing methods read the current pens and brushes from the fields instead of taking colors
 * as arguments. The two StringFormat properties reconfigure and return one shared instance.
 * Draw3DBox and Draw3DLine depend on the cached pens and brushes, so Dispose belongs after the
 * last of those calls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Wizards.Utility
{
    public sealed class GDIUtils
    {
        #region Variables

        /// <summary>
        /// Each of the four colors is paired with a brush and a pen of the same color; only the
        /// property setters and Dispose assign these fields, which keeps the three in step.
        /// </summary>
        private Color darkColor;
        private Color darkDarkColor;
        private Color lightColor;
        private Color lightLightColor;
        private Pen darkPen;
        private Pen darkDarkPen;
        private Pen lightPen;
        private Pen lightLightPen;
        private SolidBrush darkBrush;
        private SolidBrush darkDarkBrush;
        private SolidBrush lightBrush;
        private SolidBrush lightLightBrush;
        /// <summary>
        /// One StringFormat shared by OneLineFormat and OneLineNoTrimming; each of those getters
        /// overwrites its settings before returning it.
        /// </summary>
        private StringFormat stringFormat;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Starts from the system control colors. Assigning through the properties rather than the
        /// fields is what creates the brushes and pens: each setter builds them only when the new
        /// value differs from the field, which on a new instance still holds the default Color.
        /// </summary>
        public GDIUtils()
        {
            this.stringFormat = new StringFormat();
            this.Dark = SystemColors.ControlDark;
            this.DarkDark = SystemColors.ControlDarkDark;
            this.Light = SystemColors.ControlLight;
            this.LightLight = SystemColors.ControlLightLight;
        }

        /// <summary>
        /// Works like the parameterless form, but with colors chosen by the caller. A color equal
        /// to the default Color value fails the setter's change test, so that color's brush and pen
        /// stay null.
        /// </summary>
        public GDIUtils(Color dark, Color darkDark, Color light, Color lightLight)
        {
            this.stringFormat = new StringFormat();
            this.Dark = dark;
            this.DarkDark = darkDark;
            this.Light = light;
            this.LightLight = lightLight;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the top-left point at which an item of the given size sits centered in the
        /// rectangle. Integer division truncates: rectangle (10,10,100,50) and size 31x20 give X =
        /// 10 + 69/2 = 44 and Y = 10 + 30/2 = 25. A size larger than the rectangle gives negative
        /// offsets, which place the point left of or above the rectangle.
        /// </summary>
        public Point CalculateCenter(Rectangle rectangle, Size size)
        {
            Point point = new Point();
            point.X = rectangle.X + ((rectangle.Width - size.Width) / 2);
            point.Y = rectangle.Y + ((rectangle.Height - size.Height) / 2);
            return point;
        }

        /// <summary>
        /// Disposes each pen and brush that is still set and nulls its field, so a second call
        /// skips them. Afterwards the pen and brush properties return null until a color setter
        /// runs with a changed value. The colors and the StringFormat are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (this.darkPen != null)
            {
                this.darkPen.Dispose();
                this.darkPen = null;
            }
            if (this.darkBrush != null)
            {
                this.darkBrush.Dispose();
                this.darkBrush = null;
            }
            if (this.darkDarkPen != null)
            {
                this.darkDarkPen.Dispose();
                this.darkDarkPen = null;
            }
            if (this.darkDarkBrush != null)
            {
                this.darkDarkBrush.Dispose();
                this.darkDarkBrush = null;
            }
            if (this.lightPen != null)
            {
                this.lightPen.Dispose();
                this.lightPen = null;
            }
            if (this.lightBrush != null)
            {
                this.lightBrush.Dispose();
                this.lightBrush = null;
            }
            if (this.lightLightPen != null)
            {
                this.lightLightPen.Dispose();
                this.lightLightPen = null;
            }
            if (this.lightLightBrush != null)
            {
                this.lightLightBrush.Dispose();
                this.lightLightBrush = null;
            }
        }

        /// <summary>
        /// Draws a border in one of five styles using the cached pens. Each pass fills pts as p1,
        /// p2, p1, p3, so DrawLines runs from the shared corner p1 along one edge, back to p1, then
        /// along the other edge, drawing two sides in one call. Point is a struct, so the array
        /// holds copies; that is why every change to p1, p2 or p3 is written back into pts before
        /// drawing. A style not listed draws nothing.
        /// </summary>
        public void Draw3DBox(Graphics graphics, Rectangle rectangle, Canvas3DStyle style)
        {
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point[] pts = new Point[] { p1, p2, p1, p3 };
            switch (style)
            {
                // Draws a full outline in the dark pen, then top and left lines one pixel inside
                // it in the light-light pen, starting at (X+1, Y+1).
                case Canvas3DStyle.Title:
                    graphics.DrawRectangle(this.darkPen, rectangle);
                    p1.X = rectangle.X + 1;
                    p1.Y = rectangle.Y + 1;
                    p2.X = rectangle.X + 1;
                    p2.Y = rectangle.Y + rectangle.Height - 1;
                    p3.X = rectangle.X + rectangle.Width - 1;
                    p3.Y = rectangle.Y + 1;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightLightPen, pts);
                    return;

                // Four passes: the outer top and left edges in light-light, the same edges one
                // pixel inward in light, then the outer bottom and right in dark-dark, and one
                // pixel inward in dark. For rectangle (10,20,100,50), the first pass runs (10,20)
                // to (110,20) and (10,20) to (10,70), and the second runs (11,21) to (108,21) and
                // (11,21) to (11,68).
                case Canvas3DStyle.Raised:
                    p1.X = rectangle.X;
                    p1.Y = rectangle.Y;
                    p2.X = rectangle.X + rectangle.Width;
                    p2.Y = rectangle.Y;
                    p3.X = rectangle.X;
                    p3.Y = rectangle.Y + rectangle.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightLightPen, pts);
                    p1.X++;
                    p1.Y++;
                    p2.X -= 2;
                    p2.Y++;
                    p3.X++;
                    p3.Y -= 2;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightPen, pts);
                    // The corner moves to the bottom-right. For the same rectangle this pass draws
                    // (110,70) to (10,70) and (110,70) to (110,20); after the steps below, the
                    // inner pass draws (109,69) to (11,69) and (109,69) to (109,21).
                    p1.X = rectangle.X + rectangle.Width;
                    p1.Y = rectangle.Y + rectangle.Height;
                    p2.X = rectangle.X;
                    p2.Y = rectangle.Y + rectangle.Height;
                    p3.X = rectangle.X + rectangle.Width;
                    p3.Y = rectangle.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.darkDarkPen, pts);
                    p1.X--;
                    p1.Y--;
                    p2.X++;
                    p2.Y--;
                    p3.X--;
                    p3.Y++;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.darkPen, pts);
                    return;

                // Two passes with no inner lines: top and left in the dark pen, bottom and right
                // in the light-light pen.
                case Canvas3DStyle.Single:
                    p1.X = rectangle.X;
                    p1.Y = rectangle.Y;
                    p2.X = rectangle.X + rectangle.Width;
                    p2.Y = rectangle.Y;
                    p3.X = rectangle.X;
                    p3.Y = rectangle.Y + rectangle.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.darkPen, pts);
                    p1.X = rectangle.X + rectangle.Width;
                    p1.Y = rectangle.Y + rectangle.Height;
                    p2.X = rectangle.X;
                    p2.Y = rectangle.Y + rectangle.Height;
                    p3.X = rectangle.X + rectangle.Width;
                    p3.Y = rectangle.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightLightPen, pts);
                    return;

                // Draws only a plain outline in the dark pen.
                case Canvas3DStyle.Flat:
                    graphics.DrawRectangle(this.darkPen, rectangle);
                    return;

                // Draws the same four lines as Raised with the pens swapped: dark and dark-dark on
                // the top and left, light-light and light on the bottom and right.
                case Canvas3DStyle.Upped:
                    p1.X = rectangle.X;
                    p1.Y = rectangle.Y;
                    p2.X = rectangle.X + rectangle.Width;
                    p2.Y = rectangle.Y;
                    p3.X = rectangle.X;
                    p3.Y = rectangle.Y + rectangle.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.darkPen, pts);
                    p1.X++;
                    p1.Y++;
                    p2.X -= 2;
                    p2.Y++;
                    p3.X++;
                    p3.Y -= 2;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.darkDarkPen, pts);
                    p1.X = rectangle.X + rectangle.Width;
                    p1.Y = rectangle.Y + rectangle.Height;
                    p2.X = rectangle.X;
                    p2.Y = rectangle.Y + rectangle.Height;
                    p3.X = rectangle.X + rectangle.Width;
                    p3.Y = rectangle.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightLightPen, pts);
                    p1.X--;
                    p1.Y--;
                    p2.X++;
                    p2.Y--;
                    p3.X--;
                    p3.Y++;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics.DrawLines(this.lightPen, pts);
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Draws a two-tone line: a light-light line on the given points, then a dark line one
        /// pixel away. A vertical line shifts the dark copy left, a horizontal one shifts it up,
        /// and any other slope shifts it both ways; start (5,0) and end (5,40) put the dark line
        /// from (4,0) to (4,40). Both pens are built from the current brushes on each call and
        /// disposed at the end, leaving the cached pens untouched.
        /// </summary>
        public void Draw3DLine(Graphics graphics, Point start, Point end)
        {
            Pen pen = new Pen(this.darkBrush);
            Pen pen2 = new Pen(this.lightLightBrush);
            graphics.DrawLine(pen2, start, end);
            bool flag = start.X == end.X;
            // The array holds copies of start and end, so the offsets below move only the dark
            // line's endpoints.
            Point[] points = new Point[] { start, end };
            if (flag)
            {
                points[0].X--;
                points[1].X--;
            }
            else if (start.Y == end.Y)
            {
                points[0].Y--;
                points[1].Y--;
            }
            else
            {
                points[0].X--;
                points[0].Y--;
                points[1].X--;
                points[1].Y--;
            }
            graphics.DrawLine(pen, points[0], points[1]);
            pen.Dispose();
            pen2.Dispose();
        }

        /// <summary>
        /// Outlines the rectangle with a fixed dark pen and then fills it. The style only chooses
        /// the fill color: Office2003 takes one value and every other style takes the other. The
        /// fill is painted after the outline, so the fill color shows wherever the two overlap. All
        /// three GDI objects are local and disposed here, apart from the cached colors.
        /// </summary>
        public void DrawActiveRectangle(Graphics graphics, Rectangle rectangle, HightlightStyle style)
        {
            Color color;
            Color color2;
            if (style == HightlightStyle.Office2003)
            {
                color = Color.FromArgb(0xb6, 0xbd, 210);
            }
            else
            {
                color = Color.FromArgb(0xd4, 0xd5, 0xd8);
            }
            SolidBrush brush = new SolidBrush(color);
            color2 = Color.FromArgb(10, 0x24, 0x6a);
            SolidBrush brush2 = new SolidBrush(color2);
            Pen pen = new Pen(brush2);
            graphics.DrawRectangle(pen, rectangle);
            pen.Dispose();
            graphics.FillRectangle(brush, rectangle);
            brush.Dispose();
            brush2.Dispose();
        }

        /// <summary>
        /// Shortens the rectangle by one pixel in exactly one dimension before drawing: the height
        /// when shrinkHeight is true, otherwise the width. A 100x20 rectangle becomes 100x19 or
        /// 99x20. Rectangle is a struct, so the caller's value is unchanged.
        /// </summary>
        public void DrawActiveRectangle(Graphics graphics, Rectangle rectangle, HightlightStyle style, bool shrinkHeight)
        {
            if (shrinkHeight)
            {
                rectangle.Height--;
            }
            else
            {
                rectangle.Width--;
            }
            this.DrawActiveRectangle(graphics, rectangle, style);
        }

        /// <summary>
        /// Returns a copy with the same origin that is one pixel smaller in width and height;
        /// (0,0,100,20) becomes (0,0,99,19). DrawRectangle's outline reaches X+Width and Y+Height,
        /// so an outline drawn with the shrunk rectangle stays inside the original bounds. A zero
        /// width or height becomes negative.
        /// </summary>
        public Rectangle FixRectangleHeightWidth(Rectangle rectangle)
        {
            return new Rectangle(rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
        }

        #endregion

        #region Properties
        /// <summary>
        /// A changed color disposes the old brush and pen and creates new ones. The brush is
        /// created first because the new pen is built from it. Assigning the current color does
        /// nothing. Brushes and pens read from the getters earlier are disposed here, so callers
        /// should read them again after a change and should not dispose them themselves.
        /// </summary>
        public Color Dark
        {
            get
            {
                return this.darkColor;
            }
            set
            {
                if (value != this.darkColor)
                {
                    this.darkColor = value;
                    if (this.darkBrush != null)
                    {
                        this.darkBrush.Dispose();
                    }
                    this.darkBrush = new SolidBrush(this.darkColor);
                    if (this.darkPen != null)
                    {
                        this.darkPen.Dispose();
                    }
                    this.darkPen = new Pen(this.darkBrush);
                }
            }
        }

        /// <summary>
        /// Returns the instance's own brush, which the Dark setter or Dispose may release. It is
        /// null whenever no brush has been created.
        /// </summary>
        public Brush DarkBrush
        {
            get
            {
                return this.darkBrush;
            }
        }

        /// <summary>
        /// Follows the same rebuild rule as Dark, for the dark-dark brush and pen.
        /// </summary>
        public Color DarkDark
        {
            get
            {
                return this.darkDarkColor;
            }
            set
            {
                if (value != this.darkDarkColor)
                {
                    this.darkDarkColor = value;
                    if (this.darkDarkBrush != null)
                    {
                        this.darkDarkBrush.Dispose();
                    }
                    this.darkDarkBrush = new SolidBrush(this.darkDarkColor);
                    if (this.darkDarkPen != null)
                    {
                        this.darkDarkPen.Dispose();
                    }
                    this.darkDarkPen = new Pen(this.darkDarkBrush);
                }
            }
        }

        public Brush DarkDarkBrush
        {
            get
            {
                return this.darkDarkBrush;
            }
        }

        public Pen DarkDarkPen
        {
            get
            {
                return this.darkDarkPen;
            }
        }

        public Pen DarkPen
        {
            get
            {
                return this.darkPen;
            }
        }

        /// <summary>
        /// Follows the same rebuild rule as Dark, for the light brush and pen.
        /// </summary>
        public Color Light
        {
            get
            {
                return this.lightColor;
            }
            set
            {
                if (value != this.lightColor)
                {
                    this.lightColor = value;
                    if (this.lightBrush != null)
                    {
                        this.lightBrush.Dispose();
                    }
                    this.lightBrush = new SolidBrush(this.lightColor);
                    if (this.lightPen != null)
                    {
                        this.lightPen.Dispose();
                    }
                    this.lightPen = new Pen(this.lightBrush);
                }
            }
        }

        public Brush LightBrush
        {
            get
            {
                return this.lightBrush;
            }
        }

        /// <summary>
        /// Follows the same rebuild rule as Dark, for the light-light brush and pen, which
        /// Draw3DBox uses in most styles and Draw3DLine uses for its first line.
        /// </summary>
        public Color LightLight
        {
            get
            {
                return this.lightLightColor;
            }
            set
            {
                if (value != this.lightLightColor)
                {
                    this.lightLightColor = value;
                    if (this.lightLightBrush != null)
                    {
                        this.lightLightBrush.Dispose();
                    }
                    this.lightLightBrush = new SolidBrush(this.lightLightColor);
                    if (this.lightLightPen != null)
                    {
                        this.lightLightPen.Dispose();
                    }
                    this.lightLightPen = new Pen(this.lightLightBrush);
                }
            }
        }

        public Brush LightLightBrush
        {
            get
            {
                return this.lightLightBrush;
            }
        }

        public Pen LightLightPen
        {
            get
            {
                return this.lightLightPen;
            }
        }

        public Pen LightPen
        {
            get
            {
                return this.lightPen;
            }
        }

        /// <summary>
        /// Sets the shared StringFormat to center text both ways and lay out whole lines only. Text
        /// that does not fit ends in an ellipsis, and an ampersand is drawn as an underline on the
        /// next character. The same object is returned by OneLineNoTrimming, so a format held from
        /// this getter loses its ellipsis trimming once that other getter is read.
        /// </summary>
        public StringFormat OneLineFormat
        {
            get
            {
                this.stringFormat.Alignment = StringAlignment.Center;
                this.stringFormat.LineAlignment = StringAlignment.Center;
                this.stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                this.stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                this.stringFormat.HotkeyPrefix = HotkeyPrefix.Show;
                return this.stringFormat;
            }
        }

        /// <summary>
        /// Uses the same settings as OneLineFormat except that no trimming is applied. It
        /// reconfigures and returns the same shared instance, so reading OneLineFormat afterwards
        /// switches trimming back on for any holder of this object.
        /// </summary>
        public StringFormat OneLineNoTrimming
        {
            get
            {
                this.stringFormat.Alignment = StringAlignment.Center;
                this.stringFormat.LineAlignment = StringAlignment.Center;
                this.stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                this.stringFormat.Trimming = StringTrimming.None;
                this.stringFormat.HotkeyPrefix = HotkeyPrefix.Show;
                return this.stringFormat;
            }
        }
        #endregion
    }
}
