using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Scan
{
    /// <summary>
    /// 新建扫描文档：输入文档名，在扫描文档根目录下建立文档目录
    /// </summary>
    public class FRM_CreateDocument : RadForm
    {
        private RadTextBox txtDocName;
        private RadButton btnOK;
        private RadButton btnExit;
        private Document document;

        public FRM_CreateDocument()
        {
            RadLabel lblDocName = new RadLabel();
            this.txtDocName = new RadTextBox();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            this.SuspendLayout();
            lblDocName.Location = new Point(12, 18);
            lblDocName.Text = "文档名称：";
            this.txtDocName.Location = new Point(12, 42);
            this.txtDocName.Name = "txtDocName";
            this.txtDocName.Size = new Size(300, 24);
            this.txtDocName.TabIndex = 0;
            // The default name is unique only to the second, so a clash is caught by the existence
            // check in btnOK_Click.
            this.txtDocName.Text = "扫描文档" + DateTime.Now.ToString("yyyyMMddHHmmss");
            this.btnOK.Image = Properties.Resources.TJ_ok;
            this.btnOK.Location = new Point(130, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(227, 80);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 32);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "取消(&C)";
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(326, 124);
            this.Controls.Add(lblDocName);
            this.Controls.Add(this.txtDocName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_CreateDocument";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建扫描文档";
            this.ThemeName = "TelerikMetroTouch";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 新建的文档；取消时为 null
        /// </summary>
        public Document Document
        {
            get { return this.document; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = this.txtDocName.Text.Trim();
            // Trimming first means a name of only spaces is rejected as empty.
            if (name == "" || !ScanFileManager.CheckFolderName(name))
            {
                MessageBox.Show("请输入文档名称，名称中不能有如下特殊字符:\n \\ / : * ? \" < > |", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDocName.Focus();
                return;
            }
            // An existing folder is refused because the Document constructor would load the pages
            // already in it instead of starting an empty document.
            if (Directory.Exists(ScanFileManager.GetDocumentPath(name)))
            {
                MessageBox.Show("文档“" + name + "”已经存在，请换一个名称。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDocName.Focus();
                return;
            }
            try
            {
                this.document = new Document(name);
                // The Document constructor returns silently when the folder cannot be created, so
                // checking the directory is the only way to detect that failure here.
                if (!Directory.Exists(ScanFileManager.GetDocumentPath(name)))
                {
                    this.document = null;
                    MessageBox.Show("创建文档目录失败。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // DialogResult is not set, so a modal ShowDialog returns Cancel even on success.
                // Callers must check Document for null instead.
                this.Close();
            }
            catch (Exception exception)
            {
                // After any failure Document is null, so a later close through Cancel reports that
                // nothing was created.
                this.document = null;
                Log.AddErrorLog("扫描", "FRM_CreateDocument.btnOK_Click", "新建扫描文档", exception.Message);
                MessageBox.Show("新建扫描文档出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
