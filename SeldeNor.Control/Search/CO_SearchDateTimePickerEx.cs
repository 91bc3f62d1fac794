using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.Search
{
    /// <summary>
    /// 起止日期左右并排的日期区间查询控件（报表页用）
    /// </summary>
    public class CO_SearchDateTimePickerEx : CO_SearchDateTimePicker
    {
        public CO_SearchDateTimePickerEx()
        {
            // dtFrom docks left and dtTo docks right, 150 each, which leaves about 39 pixels
            // between them for label1 in the 339-wide control.
            this.Controls["dtFrom"].Dock = DockStyle.Left;
            this.Controls["dtFrom"].Width = 150;
            this.Controls["dtTo"].Dock = DockStyle.Right;
            this.Controls["dtTo"].Width = 150;
            ((Label)this.Controls["label1"]).TextAlign = ContentAlignment.MiddleCenter;
            this.Name = "CO_SearchDateTimePickerEx";
            this.Size = new Size(339, 35);
        }
    }
}
