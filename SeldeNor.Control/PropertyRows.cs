using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SeldeNor.Control
{
    /// <summary>
    /// 属性页的一行：左边右对齐的标签，右边填满的输入控件
    /// </summary>
    internal static class PropertyRows
    {
        /// <summary>
        /// Each call appends one RowStyle, so rows must be added in order 0, 1, 2… for styles to
        /// match rows. The row index also sets the tab order.
        /// </summary>
        public static void Add(TableLayoutPanel panel, int row, string text, System.Windows.Forms.Control input, float height)
        {
            RadLabel label = new RadLabel();
            label.Text = text;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleRight;
            input.Dock = DockStyle.Fill;
            input.TabIndex = row;
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, height));
            panel.Controls.Add(label, 0, row);
            panel.Controls.Add(input, 1, row);
        }
    }
}
