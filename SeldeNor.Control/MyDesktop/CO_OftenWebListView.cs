using System.Windows.Forms;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 常用网站：以大图标显示全部网页文档
    /// </summary>
    public class CO_OftenWebListView : CO_HTMLDocListView
    {
        public string CaptionText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 读出网页文档（大图标显示，不用列）
        /// </summary>
        public void InitUserControl(ColumnHeader[] columnHeaders)
        {
            // The column list is ignored. The view type must be set before FullSubListView fills
            // the list.
            this.ListViewType = enmDocListView.eGeneralIndex;
            this.FullSubListView();
        }
    }
}
