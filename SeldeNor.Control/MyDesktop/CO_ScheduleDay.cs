using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 日程表中一天的标题行（日期与星期）
    /// </summary>
    public class CO_ScheduleDay : UserControl
    {
        private Label lblTitle;

        public CO_ScheduleDay()
        {
            this.lblTitle = new Label();
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.SteelBlue;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblTitle);
            this.BackColor = Color.White;
            this.Name = "CO_ScheduleDay";
            this.Size = new Size(550, 17);
        }

        /// <summary>
        /// 标题文字（同时作为控件的 Text）
        /// </summary>
        public string TitleText
        {
            get { return this.lblTitle.Text; }
            set
            {
                this.lblTitle.Text = value;
                // Mirrored into the control's Text so both always match. Set the title only
                // through this property.
                this.Text = value;
            }
        }
    }
}
