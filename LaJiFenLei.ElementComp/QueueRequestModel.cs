/*
 * Holds the layout and styling settings for one queue display element: position and size, caption,
 * fonts, colours, line style, paging values, three text fragments and a UDP port. Every value
 * starts from a field initializer, and each property is a plain get/set pair with no validation or
 * change notification. Every new instance therefore builds its own three Font objects. A caller
 * that needs other values must assign them after construction.
 */
using System.Drawing;

namespace LaJiFenLei
{
    public class QueueRequestModel
    {
        /// <summary>
        /// Left and top use the int default of 0, so a new element sits at the origin unless moved.
        /// </summary>
        private int elementLeft;
        private int elementTop;
        /// <summary>
        /// The area code defaults to the single letter "A", not to an empty string.
        /// </summary>
        private string areaCode = "A";
        /// <summary>
        /// Caption text starts empty and CaptionVisible starts false, so a fresh model carries no
        /// caption content.
        /// </summary>
        private string caption = "";
        private Color captionColor = Color.Red;
        /// <summary>
        /// Each of the three Font fields is built from a named font family at a fixed point size:
        /// 18 here, 15 for flash and 12 for body text. Constructing FontFamily by name throws
        /// ArgumentException when that family is not installed, so creating this model can fail on
        /// such a machine.
        /// </summary>
        private Font captionFont = new Font(new FontFamily("宋体"), 18f);
        private bool captionVisible = false;
        /// <summary>
        /// The default footprint is 400 wide by 300 high, unlike TempletElementModel, whose sizes
        /// default to 0.
        /// </summary>
        private int elementHeight = 300;
        private int elementWidth = 400;
        private Color flashColor = Color.YellowGreen;
        private Font flashFont = new Font(new FontFamily("宋体"), 15f);
        private Color lineColor = Color.Red;
        private float lineWidth = 1f;
        /// <summary>
        /// The play length is a decimal defaulting to 30 and the page size an int defaulting to 10.
        /// No unit or relation between them is enforced here.
        /// </summary>
        private decimal pagePlayLen = 30M;
        private int pageSize = 10;
        /// <summary>
        /// Three short text fragments with non-empty defaults. They are kept as separate strings
        /// and never joined in this class.
        /// </summary>
        private string t1 = "请";
        private string t2 = "至";
        private string t3 = "号窗口";
        /// <summary>
        /// The back colour and the transparency flag are independent. Setting one does not change
        /// the other.
        /// </summary>
        private Color tableBackColor = Color.Black;
        private bool tableBackColorTransparent = true;
        private Color txtColor = Color.Red;
        private Font txtFont = new Font(new FontFamily("宋体"), 12f);
        /// <summary>
        /// The UDP port defaults to 7102.
        /// </summary>
        private int udpport = 7102;

        public QueueRequestModel()
        {
            // Assigns the same 1f the field initializer already set, so LineWidth is 1 after
            // construction either way.
            this.lineWidth = 1f;
        }

        public string AreaCode
        {
            get
            {
                return this.areaCode;
            }
            set
            {
                this.areaCode = value;
            }
        }

        public string Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
            }
        }

        public Color CaptionColor
        {
            get
            {
                return this.captionColor;
            }
            set
            {
                this.captionColor = value;
            }
        }

        /// <summary>
        /// The getter returns the stored Font reference itself. Code that changes or disposes it
        /// affects every holder of that reference.
        /// </summary>
        public Font CaptionFont
        {
            get
            {
                return this.captionFont;
            }
            set
            {
                this.captionFont = value;
            }
        }

        public bool CaptionVisible
        {
            get
            {
                return this.captionVisible;
            }
            set
            {
                this.captionVisible = value;
            }
        }

        public int ElementHeight
        {
            get
            {
                return this.elementHeight;
            }
            set
            {
                this.elementHeight = value;
            }
        }

        public int ElementLeft
        {
            get
            {
                return this.elementLeft;
            }
            set
            {
                this.elementLeft = value;
            }
        }

        public int ElementTop
        {
            get
            {
                return this.elementTop;
            }
            set
            {
                this.elementTop = value;
            }
        }

        public int ElementWidth
        {
            get
            {
                return this.elementWidth;
            }
            set
            {
                this.elementWidth = value;
            }
        }

        public Color FlashColor
        {
            get
            {
                return this.flashColor;
            }
            set
            {
                this.flashColor = value;
            }
        }

        public Font FlashFont
        {
            get
            {
                return this.flashFont;
            }
            set
            {
                this.flashFont = value;
            }
        }

        public Color LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
            }
        }

        /// <summary>
        /// Accepts any float, including 0 or negative widths.
        /// </summary>
        public float LineWidth
        {
            get
            {
                return this.lineWidth;
            }
            set
            {
                this.lineWidth = value;
            }
        }

        public decimal PagePlayLen
        {
            get
            {
                return this.pagePlayLen;
            }
            set
            {
                this.pagePlayLen = value;
            }
        }

        /// <summary>
        /// No range check, so 0 or a negative page size is stored as given.
        /// </summary>
        public int PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                this.pageSize = value;
            }
        }

        public string T1
        {
            get
            {
                return this.t1;
            }
            set
            {
                this.t1 = value;
            }
        }

        public string T2
        {
            get
            {
                return this.t2;
            }
            set
            {
                this.t2 = value;
            }
        }

        public string T3
        {
            get
            {
                return this.t3;
            }
            set
            {
                this.t3 = value;
            }
        }

        public Color TableBackColor
        {
            get
            {
                return this.tableBackColor;
            }
            set
            {
                this.tableBackColor = value;
            }
        }

        public bool TableBackColorTransparent
        {
            get
            {
                return this.tableBackColorTransparent;
            }
            set
            {
                this.tableBackColorTransparent = value;
            }
        }

        public Color TxtColor
        {
            get
            {
                return this.txtColor;
            }
            set
            {
                this.txtColor = value;
            }
        }

        public Font TxtFont
        {
            get
            {
                return this.txtFont;
            }
            set
            {
                this.txtFont = value;
            }
        }

        /// <summary>
        /// Stored as a plain int with no check against the 0–65535 port range.
        /// </summary>
        public int UdpPort
        {
            get
            {
                return this.udpport;
            }
            set
            {
                this.udpport = value;
            }
        }
    }
}
