/*
 * Gathers every setting one paged table view needs. That covers database connection details and
 * the SQL text, PageSize and PagePlayLen, position and size, and fonts and colors for the caption,
 * Th and Txt text. It also holds grid line style, the ColumnsIndexVisible flags and a UDP port.
 * Connection data sits in public fields, and the rest sits in properties that pass straight to
 * private fields with no checks. Nothing here runs the query; the class only carries values.
 */
using System.Drawing;

namespace LaJiFenLei {
    public class DataTablePageRequestModel {
        public static readonly string DbType_MySql = "0";
        public static readonly string DbType_Oracle = "1";
        public static readonly string DbType_SqlServer = "1";

        private string caption = "";
        private Color captionColor = Color.White;
        /// <summary>
        /// Each instance builds three 12-point Font objects from this named family, for caption, Th
        /// and Txt text. FontFamily throws ArgumentException when the family is not installed, so
        /// construction fails on such a machine.
        /// </summary>
        private Font captionFont = new Font(new FontFamily("宋体"), 12);
        private bool captionVisible = false;
        /// <summary>
        /// Holds 26 flags, indexes 0 to 25, all false at the start. The getter hands out this same
        /// array, so callers can change entries in place, and the setter accepts an array of any
        /// length.
        /// </summary>
        private bool[] columnsIndexVisible = new bool[26];
        /// <summary>
        /// Connection details are public fields with no defaults: the strings start as null and
        /// Port starts at 0.
        /// </summary>
        public string DatabaseName;
        /// <summary>
        /// Starts as DbType_MySql, the string "0".
        /// </summary>
        public string DbType = DbType_MySql;
        /// <summary>
        /// The default box is 400 wide and 300 high, at left 0 and top 0.
        /// </summary>
        private int elementHeight = 300;
        private int elementLeft;

        private int elementTop;

        private int elementWidth = 400;

        public string IP;
        private Color lineColor;
        private float lineWidth = 1;

        public string Password;
        /// <summary>
        /// PagePlayLen defaults to 30, a decimal whose unit this class does not set; PageSize
        /// defaults to 15.
        /// </summary>
        private decimal pagePlayLen = 30;
        private int pageSize = 15;
        public int Port;

        private string sql = string.Empty;
        /// <summary>
        /// Back color defaults to black, while TableBackColorTransparent defaults to true.
        /// </summary>
        private Color tableBackColor = Color.Black;

        private bool tableBackColorTransparent = true;

        private Color thColor = Color.Red;
        private Font thFont = new Font(new FontFamily("宋体"), 12);

        private bool thVisible = true;
        /// <summary>
        /// txtColor, txtFont and lineColor have no initializer and get their values in the
        /// constructor.
        /// </summary>
        private Color txtColor;
        private Font txtFont;
        /// <summary>
        /// UdpPort defaults to 5009.
        /// </summary>
        private int udpport = 5009;

        public string Username;

        /// <summary>
        /// Sets the Txt defaults (white, 12-point) and white lines of width 1. thVisible and
        /// lineWidth receive the same values their initializers already gave.
        /// </summary>
        public DataTablePageRequestModel() {
            thVisible = true;
            txtFont = new Font(new FontFamily("宋体"), 12);
            txtColor = Color.White;

            lineColor = Color.White;
            lineWidth = 1;
        }

        public string Caption {
            get {
                return caption;
            }
            set {
                caption = value;
            }
        }

        public Color CaptionColor {
            get {
                return captionColor;
            }
            set {
                captionColor = value;
            }
        }

        public Font CaptionFont {
            get {
                return captionFont;
            }
            set {
                captionFont = value;
            }
        }

        public bool CaptionVisible {
            get {
                return captionVisible;
            }
            set {
                captionVisible = value;
            }
        }

        /// <summary>
        /// Returns the live array, not a copy.
        /// </summary>
        public bool[] ColumnsIndexVisible {
            get {
                return columnsIndexVisible;
            }
            set {
                columnsIndexVisible = value;
            }
        }

        public int ElementHeight {
            get {
                return elementHeight;
            }
            set {
                elementHeight = value;
            }
        }

        public int ElementLeft {
            get {
                return elementLeft;
            }
            set {
                elementLeft = value;
            }
        }

        public int ElementTop {
            get {
                return elementTop;
            }
            set {
                elementTop = value;
            }
        }

        public int ElementWidth {
            get {
                return elementWidth;
            }
            set {
                elementWidth = value;
            }
        }

        public Color LineColor {
            get {
                return lineColor;
            }
            set {
                lineColor = value;
            }
        }

        public float LineWidth {
            get {
                return lineWidth;
            }
            set {
                lineWidth = value;
            }
        }

        public decimal PagePlayLen {
            get {
                return pagePlayLen;
            }
            set {
                pagePlayLen = value;
            }
        }

        public int PageSize {
            get {
                return pageSize;
            }
            set {
                pageSize = value;
            }
        }

        public string Sql {
            get {
                return sql;
            }
            set {
                sql = value;
            }
        }

        public Color TableBackColor {
            get {
                return tableBackColor;
            }
            set {
                tableBackColor = value;
            }
        }

        public bool TableBackColorTransparent {
            get {
                return tableBackColorTransparent;
            }
            set {
                tableBackColorTransparent = value;
            }
        }

        public Color ThColor {
            get {
                return thColor;
            }
            set {
                thColor = value;
            }
        }

        public Font ThFont {
            get {
                return thFont;
            }
            set {
                thFont = value;
            }
        }

        public bool ThVisible {
            get {
                return thVisible;
            }
            set {
                thVisible = value;
            }
        }

        public Color TxtColor {
            get {
                return txtColor;
            }
            set {
                txtColor = value;
            }
        }

        public Font TxtFont {
            get {
                return txtFont;
            }
            set {
                txtFont = value;
            }
        }

        public int UdpPort {
            get {
                return udpport;
            }
            set {
                udpport = value;
            }
        }
    }
}
