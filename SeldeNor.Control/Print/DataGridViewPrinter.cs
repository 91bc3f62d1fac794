using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SeldeNor.Control.Print
{
    /// <summary>
    /// 可分页打印的视图：每次打印一页，还有下一页时返回 true
    /// </summary>
    public interface IViewPrinter
    {
        /// <summary>
        /// Called once per page. A true result means another page is still to come, so it fits
        /// PrintPageEventArgs.HasMorePages.
        /// </summary>
        bool DrawView(Graphics graphics);
    }

    /// <summary>
    /// 按页打印 DataGridView 的可见列：标题、列头、各行与页码，行多时分页
    /// </summary>
    public class DataGridViewPrinter : IViewPrinter
    {
        private readonly DataGridView dataGridView;
        private readonly PrintDocument printDocument;
        private readonly bool centerOnPage;
        private readonly bool withTitle;
        private readonly string titleText;
        private readonly Font titleFont;
        private readonly Color titleColor;
        private readonly bool withPageNum;
        private int rowIndex;
        private int pageNumber;

        public DataGridViewPrinter(DataGridView dataGridView, PrintDocument printDocument, bool centerOnPage, bool withTitle,
            string titleText, Font titleFont, Color titleColor, bool withPageNum)
        {
            this.dataGridView = dataGridView;
            this.printDocument = printDocument;
            this.centerOnPage = centerOnPage;
            this.withTitle = withTitle;
            // A null title becomes "", so the title check in DrawView needs only a compare with
            // "".
            this.titleText = titleText ?? "";
            this.titleFont = titleFont;
            this.titleColor = titleColor;
            this.withPageNum = withPageNum;
            // 预览后再打印时从头开始
            printDocument.BeginPrint += (sender, e) => { this.rowIndex = 0; this.pageNumber = 0; };
        }

        public bool DrawView(Graphics graphics)
        {
            // Page geometry is read from DefaultPageSettings, so settings changed for a single
            // page are not seen here.
            Rectangle bounds = this.printDocument.DefaultPageSettings.Bounds;
            Margins margins = this.printDocument.DefaultPageSettings.Margins;
            float left = margins.Left;
            float top = margins.Top;
            float pageWidth = bounds.Width - margins.Left - margins.Right;
            float bottom = bounds.Height - margins.Bottom;
            Font font = this.dataGridView.Font;
            // Each row gets 6 units of padding over the font height. For example, a font height of
            // 12 gives rows 18 high.
            float rowHeight = font.GetHeight(graphics) + 6;
            // The counter goes up before drawing, so the first page prints as page 1.
            this.pageNumber++;

            // 可见列按显示顺序，列宽按比例缩到页宽之内
            DataGridViewColumn[] columns = new DataGridViewColumn[this.dataGridView.Columns.Count];
            int count = 0;
            float totalWidth = 0;
            for (DataGridViewColumn column = this.dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                column != null; column = this.dataGridView.Columns.GetNextColumn(column, DataGridViewElementStates.Visible, DataGridViewElementStates.None))
            {
                columns[count++] = column;
                totalWidth += column.Width;
            }
            // Columns are only ever shrunk, never enlarged. For example, columns totalling 1000 on
            // a 650-wide area give a scale of 0.65. With no visible columns the total is 0, the
            // scale stays 1, and nothing is divided by zero.
            float scale = totalWidth > pageWidth ? pageWidth / totalWidth : 1f;
            if (this.centerOnPage && totalWidth * scale < pageWidth)
            {
                left += (pageWidth - totalWidth * scale) / 2;
            }

            if (this.withTitle && this.titleText != "")
            {
                SizeF titleSize = graphics.MeasureString(this.titleText, this.titleFont);
                // The title is centred on the full printable width, not on the shifted grid.
                float titleLeft = this.centerOnPage ? margins.Left + (pageWidth - titleSize.Width) / 2 : margins.Left;
                using (Brush brush = new SolidBrush(this.titleColor))
                {
                    graphics.DrawString(this.titleText, this.titleFont, brush, titleLeft, top);
                }
                top += titleSize.Height + 8;
            }

            // The header row is drawn again on every page.
            float x = left;
            for (int i = 0; i < count; i++)
            {
                RectangleF cell = new RectangleF(x, top, columns[i].Width * scale, rowHeight);
                graphics.FillRectangle(Brushes.LightGray, cell);
                graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                graphics.DrawString(columns[i].HeaderText, font, Brushes.Black, cell);
                x += cell.Width;
            }
            top += rowHeight;

            // One row height is kept free at the bottom for the page number.
            float pageNumHeight = this.withPageNum ? rowHeight : 0;
            // The loop stops when the next row would cross the bottom. The remaining rows wait for
            // the next call.
            while (this.rowIndex < this.dataGridView.Rows.Count && top + rowHeight <= bottom - pageNumHeight)
            {
                // rowIndex moves forward before the new-row check, so the placeholder row is used
                // up and never printed.
                DataGridViewRow row = this.dataGridView.Rows[this.rowIndex++];
                if (row.IsNewRow)
                {
                    continue;
                }
                x = left;
                for (int i = 0; i < count; i++)
                {
                    RectangleF cell = new RectangleF(x, top, columns[i].Width * scale, rowHeight);
                    graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    // Cells are looked up by the column's own Index, because display order can
                    // differ from collection order.
                    graphics.DrawString(Convert.ToString(row.Cells[columns[i].Index].FormattedValue), font, Brushes.Black, cell);
                    x += cell.Width;
                }
                top += rowHeight;
            }

            if (this.withPageNum)
            {
                string pageText = "第 " + this.pageNumber.ToString() + " 页";
                SizeF size = graphics.MeasureString(pageText, font);
                graphics.DrawString(pageText, font, Brushes.Black, margins.Left + (pageWidth - size.Width) / 2, bottom - size.Height);
            }
            // This returns true while any rows remain, including a trailing new-row placeholder.
            return this.rowIndex < this.dataGridView.Rows.Count;
        }
    }
}
