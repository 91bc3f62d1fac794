namespace SeldeNor.AppSetings
{
    using SeldeNor.OperateProxy;
    using SeldeNor.OperateProxy.UserAndGroup;
    using SeldeNor.Utility;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// 登录窗口：系统设置要求显示登录窗口（SystemConfig.ShowLoginForm），或系统用户已设了登录密码时，客户端启动时由它登录
    /// </summary>
    public class FRM_Logon : RadForm
    {
        private RadLabel label1 = new RadLabel();
        private RadLabel label2 = new RadLabel();
        private RadTextBox txtUserName = new RadTextBox();
        private RadTextBox txtPassword = new RadTextBox();
        private RadButton btnOK = new RadButton();
        private RadButton btnExit = new RadButton();

        /// <summary>
        /// Built entirely in code. Layout values are pixels, for example the 0x143 x 0x95 client
        /// area is 323 x 149.
        /// </summary>
        public FRM_Logon()
        {
            this.label1.Location = new Point(0x1f, 0x13);
            this.label1.Text = "用户名";
            this.txtUserName.Location = new Point(0x59, 0x10);
            this.txtUserName.Size = new Size(0xc9, 30);
            // The user name is prefilled and focus starts in the password box, so usually only a
            // password is typed.
            this.txtUserName.Text = "admin";
            this.label2.Location = new Point(0x1f, 0x3a);
            this.label2.Text = "登录密码";
            this.txtPassword.Location = new Point(0x59, 0x37);
            this.txtPassword.Size = new Size(0xc9, 30);
            this.txtPassword.PasswordChar = '*';
            this.btnOK.Location = new Point(0x55, 0x66);
            this.btnOK.Size = new Size(0x4a, 0x20);
            this.btnOK.Text = "登录";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(0xd4, 0x66);
            this.btnExit.Size = new Size(0x4a, 0x20);
            this.btnExit.Text = "取消";
            base.Controls.AddRange(new Control[] { this.label1, this.txtUserName, this.label2, this.txtPassword, this.btnOK, this.btnExit });
            // Enter triggers btnOK and Esc triggers btnExit, which closes the form with
            // DialogResult.Cancel.
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnExit;
            base.ClientSize = new Size(0x143, 0x95);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ThemeName = "TelerikMetroTouch";
            base.ActiveControl = this.txtPassword;
        }

        /// <summary>
        /// Both fields are trimmed, so leading and trailing spaces never reach LogonSystem. Only a
        /// successful logon sets DialogResult.OK. A refusal or an exception leaves the form open
        /// for another try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ReturnMessage message = UserProxy.LogonSystem(this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim());
                if (!message.ReturnResult)
                {
                    MessageBox.Show(message.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtPassword.Focus();
                    return;
                }
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("用户登录", "SeldeNor.AppSetings.FRM_Logon.btnOK_Click", "AppSetings", exception.Message);
                MessageBox.Show("用户登录出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
