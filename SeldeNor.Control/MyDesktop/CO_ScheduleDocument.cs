using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 日程表中的工作项（文档）
    /// </summary>
    public class CO_ScheduleDocument : CO_ScheduleDocument2
    {
        /// <summary>
        /// 日程表变宽变窄时，标题随之放宽或收窄（右边留给备注）
        /// </summary>
        public void Title_Resize(int width)
        {
            // Throws if the base control has no child named lblTitle.
            Label title = (Label)this.Controls.Find("lblTitle", true)[0];
            // Half the width, never below 100: width 300 gives 150, width 150 gives 100. The
            // height limit is kept.
            title.MaximumSize = new Size(System.Math.Max(width / 2, 100), title.MaximumSize.Height);
        }
    }
}
