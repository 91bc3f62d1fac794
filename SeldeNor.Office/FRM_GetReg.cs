using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateWebProxy;
using SeldeNor.Utility;
using SeldeNor.WebEntity.Member;
using Telerik.WinControls.UI;

namespace SeldeNor.Office
{
    /// <summary>
    /// 在线注册：把注册码连同本机标识、已有的文件夹数与文档数交给注册服务器（Web服务的 AddUseSoftMember，地址见 SeldeNor.OperateWebProxy 的设置），显示服务器的答复。
    /// 本窗口不记录任何授权，系统版本只由 SeldeNor.OperateProxy.Rau.AU 决定。
    /// </summary>
    public class FRM_GetReg : RadForm
    {
        private RadLabel label1;
        private RadTextBox txtRegID;
        private RadButton btnOK;
        private RadButton btnExit;

        public FRM_GetReg()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtRegID.Text.Trim() == "")
            {
                MessageBox.Show("请输入注册码！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                UseSoftMember member = new UseSoftMember();
                // Machine name and drive root of the startup folder (for example "C:\") go to the
                // server as this machine's identity, alongside the code.
                member.CPU = Environment.MachineName;
                member.DiskDrive = Path.GetPathRoot(Application.StartupPath);
                member.RegID = txtRegID.Text.Trim();
                member.FolderCount = FolderProxy.GetFolderCount();
                member.DocCount = (int)DocumentProxy.GetDocumentCount();
                SeldeNor.WebEntity.ReturnMessage rm = MemberProxy.AddUseSoftMember(member);
                // The dialog closes only on a positive answer. On a refusal it stays open with the
                // code still filled in, so the user can retry.
                if (rm.returnResult)
                {
                    MessageBox.Show("注册信息已提交：" + rm.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("注册失败：" + rm.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as a server connection failure, including one thrown
                // while counting folders or documents.
                Log.AddErrorLog(SystemConfig.ApplicationName, "FRM_GetReg.btnOK_Click", "在线注册", ex.Message);
                MessageBox.Show("无法连接注册服务器：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Restored on every path, including after Close.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new RadLabel();
            this.txtRegID = new RadTextBox();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "注册码：";
            this.txtRegID.Location = new Point(90, 20);
            this.txtRegID.Size = new Size(260, 24);
            this.btnOK.Location = new Point(170, 64);
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.Text = "注册";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.Location = new Point(265, 64);
            this.btnExit.Size = new Size(85, 28);
            this.btnExit.Text = "取消";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(380, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRegID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "在线注册";
            this.ResumeLayout(false);
        }
    }
}
