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

        private Color color_0;
        private Color color_1;
        private Color color_2;
        private Color color_3;
        private Pen pen_0;
        private Pen pen_1;
        private Pen pen_2;
        private Pen pen_3;
        private SolidBrush solidBrush_0;
        private SolidBrush solidBrush_1;
        private SolidBrush solidBrush_2;
        private SolidBrush solidBrush_3;
        private StringFormat stringFormat_0;

        #endregion

        #region Constructor/Destructor

        public GDIUtils()
        {
            this.stringFormat_0 = new StringFormat();
            this.Dark = SystemColors.ControlDark;
            this.DarkDark = SystemColors.ControlDarkDark;
            this.Light = SystemColors.ControlLight;
            this.LightLight = SystemColors.ControlLightLight;
        }

        public GDIUtils(Color color_4, Color color_5, Color color_6, Color color_7)
        {
            this.stringFormat_0 = new StringFormat();
            this.Dark = color_4;
            this.DarkDark = color_5;
            this.Light = color_6;
            this.LightLight = color_7;
        }
        #endregion

        #region Methods

        public Point CalculateCenter(Rectangle rectangle_0, Size size_0)
        {
            Point point = new Point();
            point.X = rectangle_0.X + ((rectangle_0.Width - size_0.Width) / 2);
            point.Y = rectangle_0.Y + ((rectangle_0.Height - size_0.Height) / 2);
            return point;
        }

        public void Dispose()
        {
            if (this.pen_0 != null)
            {
                this.pen_0.Dispose();
                this.pen_0 = null;
            }
            if (this.solidBrush_0 != null)
            {
                this.solidBrush_0.Dispose();
                this.solidBrush_0 = null;
            }
            if (this.pen_1 != null)
            {
                this.pen_1.Dispose();
                this.pen_1 = null;
            }
            if (this.solidBrush_1 != null)
            {
                this.solidBrush_1.Dispose();
                this.solidBrush_1 = null;
            }
            if (this.pen_2 != null)
            {
                this.pen_2.Dispose();
                this.pen_2 = null;
            }
            if (this.solidBrush_2 != null)
            {
                this.solidBrush_2.Dispose();
                this.solidBrush_2 = null;
            }
            if (this.pen_3 != null)
            {
                this.pen_3.Dispose();
                this.pen_3 = null;
            }
            if (this.solidBrush_3 != null)
            {
                this.solidBrush_3.Dispose();
                this.solidBrush_3 = null;
            }
        }

        public void Draw3DBox(Graphics graphics_0, Rectangle rectangle_0, Canvas3DStyle canvas3DStyle_0)
        {
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point[] pts = new Point[] { p1, p2, p1, p3 };
            switch (canvas3DStyle_0)
            {
                case Canvas3DStyle.Title:
                    graphics_0.DrawRectangle(this.pen_0, rectangle_0);
                    p1.X = rectangle_0.X + 1;
                    p1.Y = rectangle_0.Y + 1;
                    p2.X = rectangle_0.X + 1;
                    p2.Y = rectangle_0.Y + rectangle_0.Height - 1;
                    p3.X = rectangle_0.X + rectangle_0.Width - 1;
                    p3.Y = rectangle_0.Y + 1;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_3, pts);
                    return;

                case Canvas3DStyle.Raised:
                    p1.X = rectangle_0.X;
                    p1.Y = rectangle_0.Y;
                    p2.X = rectangle_0.X + rectangle_0.Width;
                    p2.Y = rectangle_0.Y;
                    p3.X = rectangle_0.X;
                    p3.Y = rectangle_0.Y + rectangle_0.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_3, pts);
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
                    graphics_0.DrawLines(this.pen_2, pts);
                    p1.X = rectangle_0.X + rectangle_0.Width;
                    p1.Y = rectangle_0.Y + rectangle_0.Height;
                    p2.X = rectangle_0.X;
                    p2.Y = rectangle_0.Y + rectangle_0.Height;
                    p3.X = rectangle_0.X + rectangle_0.Width;
                    p3.Y = rectangle_0.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_1, pts);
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
                    graphics_0.DrawLines(this.pen_0, pts);
                    return;

                case Canvas3DStyle.Single:
                    p1.X = rectangle_0.X;
                    p1.Y = rectangle_0.Y;
                    p2.X = rectangle_0.X + rectangle_0.Width;
                    p2.Y = rectangle_0.Y;
                    p3.X = rectangle_0.X;
                    p3.Y = rectangle_0.Y + rectangle_0.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_0, pts);
                    p1.X = rectangle_0.X + rectangle_0.Width;
                    p1.Y = rectangle_0.Y + rectangle_0.Height;
                    p2.X = rectangle_0.X;
                    p2.Y = rectangle_0.Y + rectangle_0.Height;
                    p3.X = rectangle_0.X + rectangle_0.Width;
                    p3.Y = rectangle_0.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_3, pts);
                    return;

                case Canvas3DStyle.Flat:
                    graphics_0.DrawRectangle(this.pen_0, rectangle_0);
                    return;

                case Canvas3DStyle.Upped:
                    p1.X = rectangle_0.X;
                    p1.Y = rectangle_0.Y;
                    p2.X = rectangle_0.X + rectangle_0.Width;
                    p2.Y = rectangle_0.Y;
                    p3.X = rectangle_0.X;
                    p3.Y = rectangle_0.Y + rectangle_0.Height;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_0, pts);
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
                    graphics_0.DrawLines(this.pen_1, pts);
                    p1.X = rectangle_0.X + rectangle_0.Width;
                    p1.Y = rectangle_0.Y + rectangle_0.Height;
                    p2.X = rectangle_0.X;
                    p2.Y = rectangle_0.Y + rectangle_0.Height;
                    p3.X = rectangle_0.X + rectangle_0.Width;
                    p3.Y = rectangle_0.Y;
                    pts[0] = p1;
                    pts[2] = p1;
                    pts[1] = p2;
                    pts[3] = p3;
                    graphics_0.DrawLines(this.pen_3, pts);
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
                    graphics_0.DrawLines(this.pen_2, pts);
                    return;

                default:
                    return;
            }
        }

        public void Draw3DLine(Graphics graphics_0, Point point_0, Point point_1)
        {
            Pen pen = new Pen(this.solidBrush_0);
            Pen pen2 = new Pen(this.solidBrush_3);
            graphics_0.DrawLine(pen2, point_0, point_1);
            bool flag = point_0.X == point_1.X;
            Point[] points = new Point[] { point_0, point_1 };
            if (flag)
            {
                points[0].X--;
                points[1].X--;
            }
            else if (point_0.Y == point_1.Y)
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
            graphics_0.DrawLine(pen, points[0], points[1]);
            pen.Dispose();
            pen2.Dispose();
        }

        public void DrawActiveRectangle(Graphics graphics_0, Rectangle rectangle_0, HightlightStyle hightlightStyle_0)
        {
            Color color;
            Color color2;
            if (hightlightStyle_0 == HightlightStyle.Office2003)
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
            graphics_0.DrawRectangle(pen, rectangle_0);
            pen.Dispose();
            graphics_0.FillRectangle(brush, rectangle_0);
            brush.Dispose();
            brush2.Dispose();
        }

        public void DrawActiveRectangle(Graphics graphics_0, Rectangle rectangle_0, HightlightStyle hightlightStyle_0, bool bool_0)
        {
            if (bool_0)
            {
                rectangle_0.Height--;
            }
            else
            {
                rectangle_0.Width--;
            }
            this.DrawActiveRectangle(graphics_0, rectangle_0, hightlightStyle_0);
        }

        public Rectangle FixRectangleHeightWidth(Rectangle rectangle_0)
        {
            return new Rectangle(rectangle_0.X, rectangle_0.Y, rectangle_0.Width - 1, rectangle_0.Height - 1);
        }

        #endregion

        #region Properties
        public Color Dark
        {
            get
            {
                return this.color_0;
            }
            set
            {
                if (value != this.color_0)
                {
                    this.color_0 = value;
                    if (this.solidBrush_0 != null)
                    {
                        this.solidBrush_0.Dispose();
                    }
                    this.solidBrush_0 = new SolidBrush(this.color_0);
                    if (this.pen_0 != null)
                    {
                        this.pen_0.Dispose();
                    }
                    this.pen_0 = new Pen(this.solidBrush_0);
                }
            }
        }

        public Brush DarkBrush
        {
            get
            {
                return this.solidBrush_0;
            }
        }

        public Color DarkDark
        {
            get
            {
                return this.color_1;
            }
            set
            {
                if (value != this.color_1)
                {
                    this.color_1 = value;
                    if (this.solidBrush_1 != null)
                    {
                        this.solidBrush_1.Dispose();
                    }
                    this.solidBrush_1 = new SolidBrush(this.color_1);
                    if (this.pen_1 != null)
                    {
                        this.pen_1.Dispose();
                    }
                    this.pen_1 = new Pen(this.solidBrush_1);
                }
            }
        }

        public Brush DarkDarkBrush
        {
            get
            {
                return this.solidBrush_1;
            }
        }

        public Pen DarkDarkPen
        {
            get
            {
                return this.pen_1;
            }
        }

        public Pen DarkPen
        {
            get
            {
                return this.pen_0;
            }
        }

        public Color Light
        {
            get
            {
                return this.color_2;
            }
            set
            {
                if (value != this.color_2)
                {
                    this.color_2 = value;
                    if (this.solidBrush_2 != null)
                    {
                        this.solidBrush_2.Dispose();
                    }
                    this.solidBrush_2 = new SolidBrush(this.color_2);
                    if (this.pen_2 != null)
                    {
                        this.pen_2.Dispose();
                    }
                    this.pen_2 = new Pen(this.solidBrush_2);
                }
            }
        }

        public Brush LightBrush
        {
            get
            {
                return this.solidBrush_2;
            }
        }

        public Color LightLight
        {
            get
            {
                return this.color_3;
            }
            set
            {
                if (value != this.color_3)
                {
                    this.color_3 = value;
                    if (this.solidBrush_3 != null)
                    {
                        this.solidBrush_3.Dispose();
                    }
                    this.solidBrush_3 = new SolidBrush(this.color_3);
                    if (this.pen_3 != null)
                    {
                        this.pen_3.Dispose();
                    }
                    this.pen_3 = new Pen(this.solidBrush_3);
                }
            }
        }

        public Brush LightLightBrush
        {
            get
            {
                return this.solidBrush_3;
            }
        }

        public Pen LightLightPen
        {
            get
            {
                return this.pen_3;
            }
        }

        public Pen LightPen
        {
            get
            {
                return this.pen_2;
            }
        }

        public StringFormat OneLineFormat
        {
            get
            {
                this.stringFormat_0.Alignment = StringAlignment.Center;
                this.stringFormat_0.LineAlignment = StringAlignment.Center;
                this.stringFormat_0.FormatFlags = StringFormatFlags.LineLimit;
                this.stringFormat_0.Trimming = StringTrimming.EllipsisCharacter;
                this.stringFormat_0.HotkeyPrefix = HotkeyPrefix.Show;
                return this.stringFormat_0;
            }
        }

        public StringFormat OneLineNoTrimming
        {
            get
            {
                this.stringFormat_0.Alignment = StringAlignment.Center;
                this.stringFormat_0.LineAlignment = StringAlignment.Center;
                this.stringFormat_0.FormatFlags = StringFormatFlags.LineLimit;
                this.stringFormat_0.Trimming = StringTrimming.None;
                this.stringFormat_0.HotkeyPrefix = HotkeyPrefix.Show;
                return this.stringFormat_0;
            }
        }
        #endregion
    }
}
