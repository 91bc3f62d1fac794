/*
 * A small fixed-size dialog, centred on its parent and kept off the taskbar, that shows one
 * centred status line; InitShowMsg replaces that line and can be called again while the form is
 * open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 扫描状态提示窗口
	/// </summary>
	public class FRM_ScanState : Form
	{
		private Label lblMsg;

		public FRM_ScanState()
		{
			this.lblMsg = new Label();
			this.lblMsg.Dock = DockStyle.Fill;
			this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(this.lblMsg);
			this.ClientSize = new Size(300, 80);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.Text = "扫描";
		}

		/// <summary>
		/// 显示提示信息
		/// </summary>
		public void InitShowMsg(string msg)
		{
			this.lblMsg.Text = msg;
		}
	}
}
