/*
 * Runs a dialog that changes one user's login password. The constructor receives the User to
 * change and puts that user's name in the caption. OK first compares the typed original password
 * with the User's stored Password, then checks that the two new entries match. If both pass, it
 * writes the new value onto that same User and saves it through UserProxy.UpdateUser. Pressing
 * Enter in any password box moves focus onward as Tab would.
 */
namespace SeldeNor.AppSetings
{
    using SeldeNor.Entity.UserAndGroup;
    using SeldeNor.OperateProxy;
    using SeldeNor.OperateProxy.UserAndGroup;
    using SeldeNor.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public class FRM_UpdateUserPws : RadForm
    {
        private RadButton btnExit;
        private RadButton btnOK;
        private IContainer components;
        private RadLabel label1;
        private RadLabel label2;
        private RadLabel label3;
        private RadTextBox txtInputPws;
        private RadTextBox txtReInputPws;
        private RadTextBox txtSourcePws;
        /// <summary>
        /// The User handed to the constructor; btnOK_Click both checks and overwrites its Password
        /// before saving it.
        /// </summary>
        private User user_0;

        public FRM_UpdateUserPws(User user_1)
        {
            this.InitializeComponent();
            this.user_0 = user_1;
            this.Text = "修改" + user_1.Name + "的登录密码";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every early return inside the try still runs the finally block, so the wait
                // cursor is restored on each path.
                this.Cursor = Cursors.WaitCursor;
                string str = this.txtInputPws.Text.Trim();
                string str2 = this.txtReInputPws.Text.Trim();
                // All three entries are trimmed first, so a typed " abc " matches a stored "abc".
                if (this.user_0.Password != this.txtSourcePws.Text.Trim())
                {
                    MessageBox.Show("您的原始登录密码不正确！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else if (str != str2)
                {
                    MessageBox.Show("您两次输入的密码不一致！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtSourcePws.Focus();
                    return;
                }
                else
                {
                    this.user_0.Password = str;
                    ReturnMessage message = UserProxy.UpdateUser(this.user_0);
                    // A false ReturnResult returns before Close, so the dialog stays open for
                    // another attempt.
                    if (!message.ReturnResult)
                    {
                        MessageBox.Show(message.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtInputPws.Focus();
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                // After logging and showing the error, control passes through finally to Close, so
                // the dialog closes on an exception.
                Log.AddErrorLog("修改用户登录密码", "SeldeNor.AppSetings.FRM_UpdateUserPws.btnOK_Click", "AppSetings", exception.Message);
                MessageBox.Show("修改用户登录密码出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FRM_UpdateUserPws));
            this.label1 = new RadLabel();
            this.label2 = new RadLabel();
            this.txtSourcePws = new RadTextBox();
            this.txtInputPws = new RadTextBox();
            this.label3 = new RadLabel();
            this.txtReInputPws = new RadTextBox();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            this.label1.BeginInit();
            this.label2.BeginInit();
            this.txtSourcePws.BeginInit();
            this.txtInputPws.BeginInit();
            this.label3.BeginInit();
            this.txtReInputPws.BeginInit();
            this.btnOK.BeginInit();
            this.btnExit.BeginInit();
            ((ISupportInitialize) this).BeginInit();
            base.SuspendLayout();
            base.RootElement.ApplyShapeToControl = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x143, 0xb9);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtSourcePws);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtInputPws);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtReInputPws);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnExit);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FRM_UpdateUserPws";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ThemeName = "TelerikMetroTouch";
            this.label1.Location = new Point(0x1f, 0x13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x36, 0x12);
            this.label1.TabIndex = 0;
            this.label1.Text = "原始密码";
            this.label2.Location = new Point(0x1f, 0x3a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x36, 0x12);
            this.label2.TabIndex = 1;
            this.label2.Text = "输入密码";
            this.txtSourcePws.Location = new Point(0x59, 0x10);
            this.txtSourcePws.Name = "txtSourcePws";
            this.txtSourcePws.PasswordChar = '*';
            this.txtSourcePws.Size = new Size(0xc9, 30);
            this.txtSourcePws.TabIndex = 0;
            this.txtSourcePws.ThemeName = "TelerikMetroTouch";
            this.txtSourcePws.KeyUp += new KeyEventHandler(this.txtReInputPws_KeyUp);
            this.txtInputPws.Location = new Point(0x59, 0x37);
            this.txtInputPws.Name = "txtInputPws";
            this.txtInputPws.PasswordChar = '*';
            this.txtInputPws.Size = new Size(0xc9, 30);
            this.txtInputPws.TabIndex = 1;
            this.txtInputPws.ThemeName = "TelerikMetroTouch";
            this.txtInputPws.KeyUp += new KeyEventHandler(this.txtReInputPws_KeyUp);
            this.label3.Location = new Point(0x13, 0x60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 0x12);
            this.label3.TabIndex = 4;
            this.label3.Text = "再输入一次";
            this.txtReInputPws.Location = new Point(0x59, 0x5d);
            this.txtReInputPws.Name = "txtReInputPws";
            this.txtReInputPws.PasswordChar = '*';
            this.txtReInputPws.Size = new Size(0xc9, 30);
            this.txtReInputPws.TabIndex = 2;
            this.txtReInputPws.ThemeName = "TelerikMetroTouch";
            this.txtReInputPws.KeyUp += new KeyEventHandler(this.txtReInputPws_KeyUp);
            this.btnOK.Location = new Point(0x55, 0x90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4a, 0x20);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.ThemeName = "Windows8";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(0xd4, 0x90);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x4a, 0x20);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "取消";
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.label1.EndInit();
            this.label2.EndInit();
            this.txtSourcePws.EndInit();
            this.txtInputPws.EndInit();
            this.label3.EndInit();
            this.txtReInputPws.EndInit();
            this.btnOK.EndInit();
            this.btnExit.EndInit();
            ((ISupportInitialize) this).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// All three password boxes share this KeyUp handler; sending Tab on Enter follows the tab
        /// order (boxes 0 to 2, then btnOK at 3).
        /// </summary>
        private void txtReInputPws_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }
    }
}
