using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 新建日程（不关联文档的提醒）：计划时间与备忘
    /// </summary>
    public class FRM_ScheduleEvent : RadForm
    {
        private RadDateTimePicker dtPlan;
        private RadTextBox txtMeno;
        private RadButton btnSave;
        private RadButton btnExit;
        private bool addSuccess;

        public FRM_ScheduleEvent()
        {
            // The labels stay locals. Controls owns them once they are added.
            RadLabel lblPlan = new RadLabel();
            RadLabel lblMeno = new RadLabel();
            this.dtPlan = new RadDateTimePicker();
            this.txtMeno = new RadTextBox();
            this.btnSave = new RadButton();
            this.btnExit = new RadButton();
            this.SuspendLayout();
            lblPlan.Location = new Point(12, 18);
            lblPlan.Text = "计划时间：";
            this.dtPlan.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtPlan.Location = new Point(90, 15);
            this.dtPlan.Name = "dtPlan";
            this.dtPlan.Size = new Size(200, 24);
            this.dtPlan.TabIndex = 0;
            // Defaults to the same time tomorrow.
            this.dtPlan.Value = DateTime.Now.AddDays(1);
            lblMeno.Location = new Point(12, 52);
            lblMeno.Text = "备忘：";
            this.txtMeno.AutoSize = false;
            this.txtMeno.Location = new Point(90, 50);
            this.txtMeno.Multiline = true;
            this.txtMeno.Name = "txtMeno";
            this.txtMeno.Size = new Size(260, 90);
            this.txtMeno.TabIndex = 1;
            this.btnSave.Image = Properties.Resources.TJ_save;
            this.btnSave.Location = new Point(168, 152);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // Together with CancelButton, Esc or this button closes the dialog without a Click
            // handler, so addSuccess stays false.
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(265, 152);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 32);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭(&C)";
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(364, 196);
            this.Controls.Add(lblPlan);
            this.Controls.Add(this.dtPlan);
            this.Controls.Add(lblMeno);
            this.Controls.Add(this.txtMeno);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_ScheduleEvent";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建日程";
            this.ThemeName = "TelerikMetroTouch";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 是否已新建日程
        /// </summary>
        public bool AddSuccess
        {
            get { return this.addSuccess; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The memo is required. Whitespace-only counts as empty, and the saved memo is
            // trimmed.
            if (this.txtMeno.Text.Trim() == "")
            {
                MessageBox.Show("请输入日程的备忘内容！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtMeno.Focus();
                return;
            }
            // Same six-hour grace as document schedules: at 14:00, 08:00 passes and 07:59 is
            // rejected.
            if (this.dtPlan.Value < DateTime.Now.AddHours(-6.0))
            {
                MessageBox.Show("计划时间不能早于现在！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                ScheduleProperty scheduleProperty = new ScheduleProperty();
                // No DocumentID or OpDoc is set, because this schedule is not tied to a document.
                scheduleProperty.ScheduleType = enmScheduleType.eScheduleEvent;
                scheduleProperty.Meno = this.txtMeno.Text.Trim();
                scheduleProperty.PlanDate = this.dtPlan.Value;
                ReturnMessage returnMessage = ScheduleProxy.AddSchedule(scheduleProperty);
                // On failure the dialog stays open so the user can retry. The caller reads
                // AddSuccess after it closes.
                this.addSuccess = returnMessage.ReturnResult;
                if (this.addSuccess)
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show(returnMessage.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("日程", "FRM_ScheduleEvent.btnSave_Click", "新建日程", exception.Message);
                MessageBox.Show("新建日程出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
