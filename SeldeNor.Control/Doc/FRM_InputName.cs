/*
 * A fixed-size dialog that asks for one name. The caller can set the prompt text and an initial
 * name, show the form, then read IsSuccess and NewName. A character that
 * FunctionTool.IsLawlessChar rejects is blocked at the key press with a warning, and OK refuses an
 * empty or whitespace-only name. IsSuccess becomes true only when OK closes the form; Cancel or
 * Escape close it with IsSuccess still false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 输入新建对象（文档、文件夹）名称的窗体
    /// </summary>
    public class FRM_InputName : RadForm
    {
        private RadLabel lblNewName;
        private RadTextBox txtNewName;
        private RadButton btnOK;
        private RadButton btnExit;
        /// <summary>
        /// Set only in btnOK_Click and never reset, so it stays false for every other way of
        /// closing.
        /// </summary>
        private bool isSuccess;

        public FRM_InputName()
        {
            this.lblNewName = new RadLabel();
            this.txtNewName = new RadTextBox();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            this.SuspendLayout();
            this.lblNewName.Location = new Point(12, 18);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Text = "名称：";
            this.txtNewName.Location = new Point(12, 42);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new Size(300, 24);
            this.txtNewName.TabIndex = 0;
            this.txtNewName.KeyPress += new KeyPressEventHandler(this.txtNewName_KeyPress);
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
            // Enter triggers the OK handler. Escape triggers the exit button, whose Cancel dialog
            // result closes the form without running btnOK_Click.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(326, 124);
            this.Controls.Add(this.lblNewName);
            this.Controls.Add(this.txtNewName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_InputName";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "输入名称";
            this.ThemeName = "TelerikMetroTouch";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 名称前的提示文字
        /// </summary>
        public string NewLableText
        {
            get { return this.lblNewName.Text; }
            set { this.lblNewName.Text = value; }
        }

        /// <summary>
        /// 输入的名称
        /// </summary>
        public string NewName
        {
            // Trimmed on every read, so a typed "  abc " is returned as "abc". The setter stores
            // the value as given.
            get { return this.txtNewName.Text.Trim(); }
            set { this.txtNewName.Text = value; }
        }

        /// <summary>
        /// 是否按确定输入了名称
        /// </summary>
        public bool IsSuccess
        {
            get { return this.isSuccess; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Goes through the trimmed NewName, so a name of only spaces is rejected here as well.
            if (this.NewName == "")
            {
                MessageBox.Show("请输入名称！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtNewName.Focus();
                return;
            }
            // The OK button sets no DialogResult, so the dialog result alone does not tell OK from
            // cancel; IsSuccess is the flag that does.
            this.isSuccess = true;
            this.Close();
        }

        private void txtNewName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the character before it reaches the box, and the message lists
            // the characters that are refused.
            if (FunctionTool.IsLawlessChar(e.KeyChar))
            {
                e.Handled = true;
                MessageBox.Show("名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", this.Text);
            }
        }
    }
}
