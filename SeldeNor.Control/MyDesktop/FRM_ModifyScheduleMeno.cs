/*
 * A dialog for editing the memo text of one schedule entry. The caller assigns Schedule, which
 * fills the title, label and text box. Save copies the text back into that same object and sends
 * it through ScheduleProxy.UpdateScheduleMeno. On success it sets IsUpdateSuccess and closes, so
 * the caller can check that flag after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;

namespace SeldeNor.Control.MyDesktop
{
    public class FRM_ModifyScheduleMeno : RadForm
    {
        private IContainer components = null;
        /// <summary>
        /// Becomes true only when the proxy reports success; Exit or a failed save leaves it false.
        /// </summary>
        public bool IsUpdateSuccess = false;
        private RadLabel lblName;
        ScheduleProperty mSchedule;
        private RadButton btnSave;
        private RadButton btnExit;
        private RadTextBox txtMeno;


        public FRM_ModifyScheduleMeno()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Schedule must be set first, or the null mSchedule throws, which is caught, logged and
        /// shown. The memo is written into the shared object before the update, so after a failure
        /// that object already holds the new text.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                mSchedule.Meno = txtMeno.Text;
                ReturnMessage rm = ScheduleProxy.UpdateScheduleMeno(mSchedule);
                if (rm.ReturnResult == true)
                {
                    IsUpdateSuccess = true;
                    this.Close();
                }
                else
                {
                    MessageBox.Show(rm.Message, "更新备注失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("", this.Name, "btnOK_Click()", ex.Message);
                MessageBox.Show("更新备注发生错误:" + ex.Message, "更新备注发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new RadLabel();
            this.txtMeno = new RadTextBox();
            this.btnSave = new RadButton();
            this.btnExit = new RadButton();
            ((ISupportInitialize)(this.lblName)).BeginInit();
            ((ISupportInitialize)(this.txtMeno)).BeginInit();
            ((ISupportInitialize)(this.btnSave)).BeginInit();
            ((ISupportInitialize)(this.btnExit)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new Point(12, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(79, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "行程名称：";
            this.lblName.TextAlignment = ContentAlignment.TopRight;
            this.lblName.ThemeName = "TelerikMetroTouch";
            // 
            // txtMeno
            // 
            this.txtMeno.AutoSize = false;
            this.txtMeno.Location = new Point(12, 40);
            this.txtMeno.Multiline = true;
            this.txtMeno.Name = "txtMeno";
            this.txtMeno.Size = new Size(508, 207);
            this.txtMeno.TabIndex = 3;
            this.txtMeno.ThemeName = "TelerikMetroTouch";
            // 
            // btnSave
            // 
            this.btnSave.Image = Properties.Resources.TJ_save;
            this.btnSave.Location = new Point(146, 273);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 32);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlignment = ContentAlignment.MiddleRight;
            this.btnSave.ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(302, 273);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 32);
            this.btnExit.TabIndex = 38;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlignment = ContentAlignment.MiddleRight;
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FRM_ModifyScheduleMeno
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(532, 317);
            this.Controls.Add(this.txtMeno);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_ModifyScheduleMeno";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑备注";
            this.ThemeName = "TelerikMetroTouch";
            ((ISupportInitialize)(this.lblName)).EndInit();
            ((ISupportInitialize)(this.txtMeno)).EndInit();
            ((ISupportInitialize)(this.btnSave)).EndInit();
            ((ISupportInitialize)(this.btnExit)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public ScheduleProperty Schedule
        {
            set
            {
                mSchedule = value;

                //如果为提醒，则名称显示“设置提醒”即可
                bool IsRemind = mSchedule.ScheduleType == enmScheduleType.提醒;
                // Reminder entries get a fixed title; other types read OpDoc.Name, so OpDoc must
                // be non-null for them.
                this.Text = IsRemind ? "设置备忘提醒" : mSchedule.OpDoc.Name + "编辑备注";
                lblName.Text = IsRemind ? "备忘：" : "行程名称：";
                txtMeno.Text = mSchedule.Meno;
            }
            get
            {
                return mSchedule;
            }
        }
    }
}
