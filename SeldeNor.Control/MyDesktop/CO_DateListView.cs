/*
 * Shows the user's scheduled work items, both events and document-linked items, grouped under day
 * headers in a scrolling flow panel, for a chosen window of 15, 30, 180 or 365 days, or 999 for
 * everything. InitUserControl reads the saved window from the registry. ListView updates the menu
 * check marks, saves the window back and calls LoadListView, which rebuilds the panel from
 * ScheduleProxy.GetScheduleList. Each item control reports selection through SelectSchedule, which
 * stores selectedIndex. The toolbar handlers act on the control at that index, reload the list,
 * and raise AfterOperater for outside listeners.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using SeldeNor.Utility;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Control.Pane;

namespace SeldeNor.Control.MyDesktop
{
    public class CO_DateListView : BasePaneEx
    {
        private ToolStripDropDownButton btnCreate;
        private ToolStripButton btnCreateDocument;
        private ToolStripButton btnDelay;
        private ToolStripButton btnDelete;
        private ToolStripButton btnEmail;
        private ToolStripButton btnFinish;
        private ToolStripButton btnGotoFolder;
        private ToolStripButton btnMemo;
        private ToolStripButton btnOpen;
        private DateTime workDate;
        private FlowLayoutPanel flowLayoutPanel1;
        private IContainer components;
        private ToolStripMenuItem mnuCreateDocument;
        private ToolStripMenuItem mnuCreateEvent;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStrip tsMain;
        /// <summary>
        /// Backing delegate for AfterOperater; raised only after a delay, delete or finish is
        /// confirmed and the list has been rebuilt.
        /// </summary>
        private WorkDocument_AfterOperater afterOperater;
        private ToolStripDropDownButton toolStripShowDataTime;
        private ToolStripMenuItem 近15天ToolStripMenuItem;
        private ToolStripMenuItem 天ToolStripMenuItem;
        private ToolStripMenuItem 半年ToolStripMenuItem;
        private ToolStripMenuItem 年ToolStripMenuItem;
        private ToolStripMenuItem 全部ToolStripMenuItem;
        /// <summary>
        /// Backing delegate for GotoSelectFolder; called with the selected document's ParentID and
        /// CurrentVerID.
        /// </summary>
        private Folder_GotoSelectFolder gotoSelectFolder;
        private ToolStripLabel toolStripLabel1;

        public event WorkDocument_AfterOperater AfterOperater
        {
            add
            {
                afterOperater += value;
            }
            remove
            {
                afterOperater -= value;
            }
        }

        public event Folder_GotoSelectFolder GotoSelectFolder
        {
            add
            {
                gotoSelectFolder += value;
            }
            remove
            {
                gotoSelectFolder -= value;
            }
        }

        /// <summary>
        /// Index into flowLayoutPanel1.Controls, which holds day headers as well as items; -1 means
        /// nothing is selected, and every LoadListView resets it to -1.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Length of the time window in days, where 999 means all. It is persisted as a string in
        /// the registry, and values other than 15, 30, 180, 365 and 999 fall through to the
        /// one-year default in LoadListView.
        /// </summary>
        private int View = 15;
        /// <summary>
        /// Last panel width applied to the children, so the Resize handler redoes the layout only
        /// when the width really changes.
        /// </summary>
        private int flowLayoutPanel1_Width = 0;

        public CO_DateListView()
        {
            InitializeComponent();
            // Records the designer width so the first Resize compares against a real value instead
            // of 0.
            flowLayoutPanel1_Width = flowLayoutPanel1.Width;
        }

        /// <summary>
        /// Shared by btnCreateDocument and the 工作项 entry of the 新建 drop-down. The list is reloaded
        /// only when the dialog reports AddSuccess, so a cancelled dialog leaves the panel and
        /// selection untouched.
        /// </summary>
        private void btnCreateDocument_Click(object sender, EventArgs e)
        {
            FRM_ScheduleDocument frm_ScheduleDocument = new FRM_ScheduleDocument();
            frm_ScheduleDocument.ShowDialog(this);
            if (frm_ScheduleDocument.AddSuccess)
            {
                LoadListView();
            }
        }
        private void btnDelay_Click(object sender, EventArgs e)
        {
            String prompt;
            ScheduleInterface selectPane;
            bool isDocument;
            bool hasHandler;
            // Delay, delete, finish and memo stay enabled even with no selection, because
            // SelectSchedule only toggles Open, Email and GotoFolder; this check is their only
            // guard.
            bool hasSelection = (this.selectedIndex > -1);

            if (hasSelection)
            {
                prompt = "";
                // The cast relies on selectedIndex pointing at an event or document control rather
                // than a day header.
                selectPane = (ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex];
                // Document items are named by document name plus type in the prompt; every other
                // type is named by its Meno text.
                isDocument = (selectPane.CurrentSchedule.ScheduleType == enmScheduleType.Document);
                if (isDocument)
                {
                    prompt = "您确定推迟执行文件 " + selectPane.CurrentSchedule.OpDoc.Name + selectPane.CurrentSchedule.OpDoc.DocumentType + " 的工作吗？";
                }
                else
                {
                    prompt = "您确定推迟执行 " + selectPane.CurrentSchedule.Meno + " 的工作吗？";
                }
                if (MessageBox.Show(prompt, MessageModel.QUE_CLLE_Title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The change is applied through the item control before the reload, since
                    // LoadListView throws away all controls including selectPane.
                    selectPane.RemoveTomorrow();//明天继续
                    this.LoadListView();
                    // Listeners are told only after the panel is rebuilt, so they observe the new
                    // state; a No answer raises nothing.
                    hasHandler = (afterOperater != null);
                    if (hasHandler)
                    {
                        afterOperater(sender, e);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择工作", MessageModel.QUE_CLLE_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same flow as delay, but calls RemoveSchedule and uses its own title when nothing is
        /// selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool hasSelection = this.selectedIndex > -1;
            if (hasSelection)
            {
                string text = "";
                ScheduleInterface scheduleInterface = (ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex];
                bool isDocument = scheduleInterface.CurrentSchedule.ScheduleType == enmScheduleType.Document;
                if (isDocument)
                {
                    text = "您确定删除文件 " + scheduleInterface.CurrentSchedule.OpDoc.Name + scheduleInterface.CurrentSchedule.OpDoc.DocumentType + " 的工作吗？";
                }
                else
                {
                    text = "您确定删除 " + scheduleInterface.CurrentSchedule.Meno + " 的工作吗？";
                }
                if (MessageBox.Show(text, MessageModel.QUE_CLLE_Title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Deletion goes through the selected control. The reload then drops the
                    // control and clears the selection, so a second click on Delete hits the
                    // selection check.
                    scheduleInterface.RemoveSchedule();
                    this.LoadListView();
                    bool hasHandler = afterOperater != null;
                    if (hasHandler)
                    {
                        afterOperater(sender, e);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择工作", "删除工作", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Hands the e-mail step to the selected item control; no confirmation, reload or
        /// notification follows.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            bool hasSelection = this.selectedIndex > -1;
            if (hasSelection)
            {
                ((ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex]).EmailDocument();
            }
            else
            {
                MessageBox.Show("请选择工作", "发送邮件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same confirm, act, reload, notify sequence as delay, with FinishSchedule as the action.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            String prompt;
            ScheduleInterface selectPane;
            bool isDocument;
            bool hasHandler;
            bool hasSelection = (this.selectedIndex > -1);

            if (hasSelection)
            {
                prompt = "";
                selectPane = (ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex];
                isDocument = (selectPane.CurrentSchedule.ScheduleType == enmScheduleType.Document);
                if (isDocument)
                {
                    prompt = "您确定已完成文件 " + selectPane.CurrentSchedule.OpDoc.Name + selectPane.CurrentSchedule.OpDoc.DocumentType + " 的工作吗？";
                }
                else
                {
                    prompt = "您确定已完成 " + selectPane.CurrentSchedule.Meno + " 的工作吗？";
                }
                if (MessageBox.Show(prompt, MessageModel.QUE_CLLE_Title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The item is marked finished before the reload, so whether it still shows
                    // depends on what GetScheduleList returns afterwards.
                    selectPane.FinishSchedule();
                    LoadListView();
                    hasHandler = afterOperater != null;
                    if (hasHandler)
                    {
                        afterOperater(sender, e);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择工作", MessageModel.QUE_CLLE_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Navigates to the folder holding the selected item's document. If CurrentSchedule or
        /// OpDoc is null, ParentID is empty, or no one is subscribed, the click does nothing and
        /// shows no message.
        /// </summary>
        private void btnGotoFolder_Click(object sender, EventArgs e)
        {
            if (this.selectedIndex > -1)
            {
                ScheduleProperty scheduleProperty = ((ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex]).CurrentSchedule;
                bool hasHandler = this.gotoSelectFolder != null;
                bool hasFolder = scheduleProperty != null && scheduleProperty.OpDoc != null && !String.IsNullOrEmpty(scheduleProperty.OpDoc.ParentID);
                if (hasFolder)
                {
                    if (hasHandler)
                    {
                        this.gotoSelectFolder(scheduleProperty.OpDoc.ParentID, scheduleProperty.OpDoc.CurrentVerID);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择工作", "查看所属文件夹", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the selected item's memo via OpenMeno; it only needs a selection.
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            bool hasSelection = this.selectedIndex > -1;
            if (hasSelection)
            {
                ((ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex]).OpenMeno();
            }
            else
            {
                MessageBox.Show("请选择工作", "备注", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the selected item's document through OpenDocument; it also needs only a selection.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            bool hasSelection = this.selectedIndex > -1;
            if (hasSelection)
            {
                ((ScheduleInterface)this.flowLayoutPanel1.Controls[this.selectedIndex]).OpenDocument();
            }
            else
            {
                MessageBox.Show("请选择工作", "打开文件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then lets
        /// BasePaneEx release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool hasComponents = this.components != null;
            if (disposing)
            {
                if (hasComponents)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// A click on empty panel space clears the selection: focus moves to the inherited caption
        /// control, and SelectSchedule(-1) disables Open, Email and GotoFolder.
        /// </summary>
        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            bool notFocused = !this.caption.Focused;
            checked
            {
                if (notFocused)
                {
                    this.caption.Focus();
                }
                this.selectedIndex = -1;
                this.SelectSchedule(this.selectedIndex);
            }
        }
        #region "System Generator Code"
        /// <summary>
        /// Designer layout. The toolbar items are added in display order and each button is wired
        /// to its handler. Both btnCreateDocument and mnuCreateDocument use
        /// btnCreateDocument_Click, and the five window items under toolStripShowDataTime set View.
        /// The caption inherited from BasePaneEx is shrunk to a 5-pixel strip, and the
        /// SetChildIndex calls fix the final stacking order of panel, caption and toolbar.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.tsMain = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.btnCreate = new ToolStripDropDownButton();
            this.mnuCreateEvent = new ToolStripMenuItem();
            this.mnuCreateDocument = new ToolStripMenuItem();
            this.btnCreateDocument = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btnMemo = new ToolStripButton();
            this.btnFinish = new ToolStripButton();
            this.btnDelay = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btnOpen = new ToolStripButton();
            this.btnEmail = new ToolStripButton();
            this.btnGotoFolder = new ToolStripButton();
            this.toolStripShowDataTime = new ToolStripDropDownButton();
            this.近15天ToolStripMenuItem = new ToolStripMenuItem();
            this.天ToolStripMenuItem = new ToolStripMenuItem();
            this.半年ToolStripMenuItem = new ToolStripMenuItem();
            this.年ToolStripMenuItem = new ToolStripMenuItem();
            this.全部ToolStripMenuItem = new ToolStripMenuItem();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            //
            //caption
            //
            this.caption.Size = new System.Drawing.Size(865, 5);
            this.caption.Text = "";
            //
            //tsMain
            //
            this.tsMain.BackColor = System.Drawing.SystemColors.Window;
            this.tsMain.Font = new Font("微软雅黑", 10f);
            this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new ToolStripItem[] {this.toolStripLabel1, this.btnCreate, this.btnCreateDocument, this.btnDelete, this.toolStripSeparator3, this.btnMemo, this.btnFinish, this.btnDelay, this.toolStripSeparator4, this.btnOpen, this.btnEmail, this.btnGotoFolder, this.toolStripShowDataTime});
            this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMain.Location = new System.Drawing.Point(1, 6);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = ToolStripRenderMode.System;
            this.tsMain.Size = new System.Drawing.Size(865, 27);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "工作项";
            this.tsMain.Click += new EventHandler(tsMain_Click);
            //
            //toolStripLabel1
            //
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(93, 24);
            this.toolStripLabel1.Text = "操  作:";
            this.toolStripLabel1.Font = new Font("微软雅黑", 10f, FontStyle.Bold);
            //
            //btnCreate
            //
            this.btnCreate.DropDownItems.AddRange(new ToolStripItem[] {this.mnuCreateEvent, this.mnuCreateDocument});
            this.btnCreate.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_Add_plus;
            this.btnCreate.ImageTransparentColor = Color.Magenta;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(70, 24);
            this.btnCreate.Text = "新建";
            //
            //mnuCreateEvent
            //
            this.mnuCreateEvent.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.mnuCreateEvent.Name = "mnuCreateEvent";
            this.mnuCreateEvent.Size = new System.Drawing.Size(134, 24);
            this.mnuCreateEvent.Text = "日程表";
            this.mnuCreateEvent.Click += new EventHandler(mnuCreateEvent_Click);
            //
            //mnuCreateDocument
            //
            this.mnuCreateDocument.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.mnuCreateDocument.Name = "mnuCreateDocument";
            this.mnuCreateDocument.Size = new System.Drawing.Size(134, 24);
            this.mnuCreateDocument.Text = "工作项";
            this.mnuCreateDocument.Click += new EventHandler(btnCreateDocument_Click);
            //
            //btnCreateDocument
            //
            this.btnCreateDocument.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_Add_plus;
            this.btnCreateDocument.ImageTransparentColor = Color.Magenta;
            this.btnCreateDocument.Name = "btnCreateDocument";
            this.btnCreateDocument.Size = new System.Drawing.Size(61, 24);
            this.btnCreateDocument.Text = "工作项";
            this.btnCreateDocument.Click += new EventHandler(btnCreateDocument_Click);
            //
            //btnDelete
            //
            this.btnDelete.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 24);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            //
            //toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            //
            //btnMemo
            //
            this.btnMemo.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_edit;
            this.btnMemo.ImageTransparentColor = Color.Magenta;
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(61, 24);
            this.btnMemo.Text = "备注";
            this.btnMemo.ToolTipText = "打开记事本";
            this.btnMemo.Click += new EventHandler(btnMemo_Click);
            //
            //btnFinish
            //
            this.btnFinish.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_protect_on;
            this.btnFinish.ImageTransparentColor = Color.Magenta;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(61, 24);
            this.btnFinish.Text = "完成";
            this.btnFinish.ToolTipText = "标记为已完成";
            this.btnFinish.Click += new EventHandler(btnFinish_Click);
            //
            //btnDelay
            //
            this.btnDelay.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_Delay;
            this.btnDelay.ImageTransparentColor = Color.Magenta;
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Size = new System.Drawing.Size(61, 24);
            this.btnDelay.Text = "推迟";
            this.btnDelay.ToolTipText = "推迟到明日";
            this.btnDelay.Click += new EventHandler(btnDelay_Click);
            //
            //toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            //
            //btnOpen
            //
            this.btnOpen.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_check;
            this.btnOpen.ImageTransparentColor = Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(61, 24);
            this.btnOpen.Text = "打开";
            this.btnOpen.ToolTipText = "打开工作中相关的文件";
            this.btnOpen.Click += new EventHandler(btnOpen_Click);
            //
            //btnEmail
            //
            this.btnEmail.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_new_email;
            this.btnEmail.ImageTransparentColor = Color.Magenta;
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(61, 24);
            this.btnEmail.Text = "邮件";
            this.btnEmail.ToolTipText = "发送邮件";
            this.btnEmail.Click += new EventHandler(btnEmail_Click);
            //
            //btnGotoFolder
            //
            this.btnGotoFolder.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_Join;
            this.btnGotoFolder.ImageTransparentColor = Color.Magenta;
            this.btnGotoFolder.Name = "btnGotoFolder";
            this.btnGotoFolder.Size = new System.Drawing.Size(89, 24);
            this.btnGotoFolder.Text = "所属文件夹";
            this.btnGotoFolder.Click += new EventHandler(btnGotoFolder_Click);
            //
            //toolStripShowDataTime
            //
            this.toolStripShowDataTime.DropDownItems.AddRange(new ToolStripItem[] {this.近15天ToolStripMenuItem, this.天ToolStripMenuItem, this.半年ToolStripMenuItem, this.年ToolStripMenuItem, this.全部ToolStripMenuItem});
            this.toolStripShowDataTime.Image = (Image)global::SeldeNor.Control.Properties.Resources.TJ_TOP1;
            this.toolStripShowDataTime.ImageTransparentColor = Color.Magenta;
            this.toolStripShowDataTime.Name = "toolStripShowDataTime";
            this.toolStripShowDataTime.Size = new System.Drawing.Size(84, 24);
            this.toolStripShowDataTime.Text = "近15天";
            //
            //近15天ToolStripMenuItem
            //
            this.近15天ToolStripMenuItem.Name = "近15天ToolStripMenuItem";
            this.近15天ToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.近15天ToolStripMenuItem.Text = "近15天";
            this.近15天ToolStripMenuItem.Click += new EventHandler(近15天ToolStripMenuItem_Click);
            //
            //天ToolStripMenuItem
            //
            this.天ToolStripMenuItem.Name = "天ToolStripMenuItem";
            this.天ToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.天ToolStripMenuItem.Text = "近30天";
            this.天ToolStripMenuItem.Click += new EventHandler(天ToolStripMenuItem_Click);
            //
            //半年ToolStripMenuItem
            //
            this.半年ToolStripMenuItem.Name = "半年ToolStripMenuItem";
            this.半年ToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.半年ToolStripMenuItem.Text = "近半年";
            this.半年ToolStripMenuItem.Click += new EventHandler(半年ToolStripMenuItem_Click);
            //
            //年ToolStripMenuItem
            //
            this.年ToolStripMenuItem.Name = "年ToolStripMenuItem";
            this.年ToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.年ToolStripMenuItem.Text = "一年内";
            this.年ToolStripMenuItem.Click += new EventHandler(年ToolStripMenuItem_Click);
            //
            //全部ToolStripMenuItem
            //
            this.全部ToolStripMenuItem.Name = "全部ToolStripMenuItem";
            this.全部ToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.全部ToolStripMenuItem.Text = "全部";
            this.全部ToolStripMenuItem.Click += new EventHandler(全部ToolStripMenuItem_Click);
            //
            //flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 33);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(865, 398);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Resize += new EventHandler(flowLayoutPanel1_Resize);
            this.flowLayoutPanel1.Click += new EventHandler(flowLayoutPanel1_Click);
            //
            //CO_DateListView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CaptionText = "";
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tsMain);
            this.Name = "CO_DateListView";
            this.Size = new System.Drawing.Size(867, 432);
            this.Load += new EventHandler(CO_DateListView_Load);
            this.Controls.SetChildIndex(this.tsMain, 0);
            this.Controls.SetChildIndex(this.caption, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <Summary>
        /// 初始化
        /// </Summary>
        public void InitUserControl()
        {
            // Public entry point, to be called after construction to fill the pane.
            string readRegistry;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A stored value that is present but not numeric makes Convert.ToInt32 throw; the
                // catch below logs and reports it, and the list is never loaded.
                readRegistry = SystemAndNet.ReadRegistry("HKEY_CURRENT_USER\\Software\\Microsoft\\CO_OA_SYS\\WORK_DATE_LIST");
                bool IsNulOrBla = String.IsNullOrEmpty(readRegistry);
                if (!IsNulOrBla)
                {
                    this.View = Convert.ToInt32(readRegistry);
                }
                else
                {
                    // An empty or missing registry value falls back to the 15-day window.
                    this.View = 15; // 近15天
                }
                // ListView also writes View back to the registry, so a first run stores the
                // default of 15.
                this.ListView();
                // Called directly with null arguments; it only resizes children if the panel width
                // differs from the last recorded width.
                this.flowLayoutPanel1_Resize(null, null);
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("工作日程:表视图", "CO_DateListView.InitUserControl", "初始化调用 InitUserControl() 块", ex.Message);
                MessageBox.Show("初始化工作日程表时出错 " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The finally restores the cursor on both the success and the failure path.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Resizes every child to the panel width minus 26, so a panel 865 wide gives children 839.
        /// Document controls also get Title_Resize with that width before their own Width changes.
        /// </summary>
        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            checked
            {
                // Height-only resizes are ignored, because the children's widths depend only on
                // the panel width.
                bool widthChanged = flowLayoutPanel1_Width != flowLayoutPanel1.Width;
                if (widthChanged)
                {
                    flowLayoutPanel1.SuspendLayout();
                    for (Int32 i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                    {
                        bool isDocument = flowLayoutPanel1.Controls[i] is CO_ScheduleDocument;
                        if (isDocument)
                        {
                            ((CO_ScheduleDocument)flowLayoutPanel1.Controls[i]).Title_Resize(flowLayoutPanel1.Width - 26);
                        }
                        flowLayoutPanel1.Controls[i].Width = flowLayoutPanel1.Width - 26;
                    }
                    // Layout stays suspended during the loop so the panel reflows once rather than
                    // once per child.
                    flowLayoutPanel1.ResumeLayout(true);
                    flowLayoutPanel1.Refresh();
                    flowLayoutPanel1_Width = flowLayoutPanel1.Width;
                }
            }
        }
        /// <summary>
        /// Rebuilds the whole panel: it clears all controls, resets the selection, computes an end
        /// date from View, fetches schedules from now to that date, and adds a header per new day
        /// followed by one control per item.
        /// </summary>
        public void LoadListView()
        {
            checked
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.flowLayoutPanel1.Controls.Clear();
                    this.selectedIndex = -1;
                    DateTime today = System.DateTime.Now;
                    // Default used when View matches no branch below: one year ahead, while the
                    // drop-down text stays unchanged.
                    DateTime EndDate = today.AddYears(1);
                    // Each branch also sets the drop-down caption. For example, View 30 gives the
                    // text 近30天 and an end date 30 days after now; 999 adds 999 years, which in
                    // practice means no upper limit.
                    if (View == 999)
                    {   //整个
                        today = System.DateTime.Now;
                        this.toolStripShowDataTime.Text = "全部";
                        EndDate = today.AddYears(999);
                    }
                    else if (View == 15)
                    {   //近15天
                        today = System.DateTime.Now;
                        this.toolStripShowDataTime.Text = "近15天";
                        EndDate = today.AddDays(15);
                    }
                    else if (View == 30)
                    {   //近30天
                        today = System.DateTime.Now;
                        this.toolStripShowDataTime.Text = "近30天";
                        EndDate = today.AddDays(30);
                    }
                    else if (View == 180)
                    {   //近半年
                        today = System.DateTime.Now;
                        this.toolStripShowDataTime.Text = "近半年";
                        EndDate = today.AddDays(180);
                    }
                    else if (View == 365)
                    {  //一年内
                        today = System.DateTime.Now;
                        this.toolStripShowDataTime.Text = "一年内";
                        EndDate = today.AddYears(1);
                    }

                    // The start is the current moment, not the start of today.
                    List<ScheduleProperty> list = ScheduleProxy.GetScheduleList(DateTime.Now, EndDate);
                    // Starts empty so the first item always opens a header.
                    String prvioDate = "";
                    String titleTxt = "";
                    int i = 0;
                    bool nIsEvent = false;
                    CO_ScheduleDay dateTitle;
                    flowLayoutPanel1.SuspendLayout();
                    while (true)
                    {
                        if (i >= list.Count) break;

                        // Days are compared by their GeneralSettings.DateFormat text, so items
                        // must arrive in PlanDate order. A day whose items were split by another
                        // date would get a second header.
                        bool isNewDayPane = (prvioDate != list[i].PlanDate.ToString(GeneralSettings.DateFormat));
                        if (isNewDayPane)
                        {
                            dateTitle = new CO_ScheduleDay();
                            dateTitle.Location = new Point(0, 0);
                            // The header control's Name is the ID of the first item on that day.
                            dateTitle.Name = list[i].ID;
                            dateTitle.TitleText = list[i].PlanDate.ToShortDateString() + " " + (FunctionTool.ChineseByEnWeek(list[i].PlanDate));
                            dateTitle.Size = new Size(this.Width - 26, 17);
                            dateTitle.Tag = "NewDay";
                            dateTitle.TabStop = true;
                            dateTitle.TabIndex = 0;
                            flowLayoutPanel1.Controls.Add(dateTitle);
                            prvioDate = list[i].PlanDate.ToString(GeneralSettings.DateFormat);
                            // Kept for the path text given to the document items that follow under
                            // this header.
                            titleTxt = dateTitle.Text;
                        }

                        // Anything that is not a Document type, whatever its value, is shown as an
                        // event control.
                        nIsEvent = (list[i].ScheduleType != enmScheduleType.Document);

                        #region Event

                        if (nIsEvent)
                        {
                            CO_ScheduleEvent scheduleEvent = new CO_ScheduleEvent();
                            scheduleEvent.CurrentSchedule = list[i];
                            scheduleEvent.Location = new Point(0, 0);
                            scheduleEvent.Tag = "Event";
                            // Named after the current control count, which counts headers too, so
                            // names are unique within the panel.
                            scheduleEvent.Name = "SE" + flowLayoutPanel1.Controls.Count.ToString();
                            scheduleEvent.Size = new Size(this.Width - 26, 32);
                            // TabIndex follows the position in the fetched list, not the position
                            // in the panel.
                            scheduleEvent.TabIndex = i;
                            flowLayoutPanel1.Controls.Add(scheduleEvent);
                            // Selection reported by the item control goes to SelectSchedule, which
                            // updates selectedIndex and the button states.
                            scheduleEvent.AfterSelect += new Schedule_AfterSelect(this.SelectSchedule);
                            scheduleEvent.Visible = true;
                        }

                        #endregion

                        #region Document
                        else
                        {
                            CO_ScheduleDocument scheduleDocument = new CO_ScheduleDocument();
                            scheduleDocument.CurrentSchedule = list[i];
                            // Writes the display path onto the schedule's document object; a
                            // Document item whose OpDoc is null throws here and ends the load in
                            // the catch below.
                            scheduleDocument.CurrentSchedule.OpDoc.PathString = "我的台面>[日程表]>" + titleTxt; //设置页面点击下方的显示路径
                            scheduleDocument.Location = new Point(0, 0);
                            scheduleDocument.Tag = "Document";
                            scheduleDocument.Name = "SD" + flowLayoutPanel1.Controls.Count.ToString();
                            scheduleDocument.Size = new Size(this.Width - 26, 32);
                            scheduleDocument.TabIndex = i;
                            flowLayoutPanel1.Controls.Add(scheduleDocument);
                            scheduleDocument.AfterSelect += new Schedule_AfterSelect(this.SelectSchedule);
                            scheduleDocument.Visible = true;
                        }
                        #endregion

                        i += 1;
                    }

                    // A single layout pass once every control has been added.
                    flowLayoutPanel1.ResumeLayout();
                    flowLayoutPanel1.Refresh();
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and shown, and the panel keeps whatever
                    // controls were added before the exception.
                    Log.AddErrorLog("工作日程:表视图", "CO_DateListView.LoadListView", "加载数据块(Q)", ex.Message);
                    MessageBox.Show("加载工作日程表时出错 " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Run on Load: the Vip edition right shows both create buttons, and without it both are
        /// hidden.
        /// </summary>
        private void ApplyEditionRight()
        {
            bool hasRight = AU.CheckSystemEditionRight(eSystemEditionRight.Vip);
            checked
            {
                if (hasRight)
                {
                    this.btnCreate.Visible = true;
                    this.btnCreateDocument.Visible = true;
                    return;
                }
                this.btnCreate.Visible = false;
                this.btnCreateDocument.Visible = false;
            }
        }
        /// <summary>
        /// Highlight reset and button state for a new selection. The loop runs while selectedIndex
        /// still holds the old value, so it whitens the previously selected item and every day
        /// header. Every panel child must have a non-null Tag, which LoadListView sets on all
        /// controls it adds.
        /// </summary>
        private void SelectSchedule(Int32 index)
        {
            bool notFocused = !this.caption.Focused;
            checked
            {
                if (notFocused)
                {
                    this.caption.Focus();
                }

                String temp_Event = "Event";
                String temp_SchDoc = "Document";

                for (Int32 i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                {
                    bool isItem = (this.flowLayoutPanel1.Controls[i].Tag.ToString() == temp_Event) || (this.flowLayoutPanel1.Controls[i].Tag.ToString() == temp_SchDoc);
                    if (isItem)
                    {
                        if (i == this.selectedIndex)
                        {
                            this.flowLayoutPanel1.Controls[i].BackColor = Color.White;
                        }
                    }
                    else if (this.flowLayoutPanel1.Controls[i].Tag.ToString() == "NewDay")
                    {
                        this.flowLayoutPanel1.Controls[i].BackColor = Color.White;
                    }
                }
                // From here the toolbar handlers act on the new index; -1 disables Email,
                // GotoFolder and Open, and any other value enables them.
                this.selectedIndex = index;
                bool noSelection = index == -1;
                if (noSelection)
                {
                    this.btnEmail.Enabled = false;
                    this.btnGotoFolder.Enabled = false;
                    this.btnOpen.Enabled = false;
                    return;
                }
                this.btnOpen.Enabled = true;
                this.btnEmail.Enabled = true;
                this.btnGotoFolder.Enabled = true;
            }
        }
        /// <summary>
        /// Creates an event through the dialog and reloads only if it reports AddSuccess.
        /// </summary>
        private void mnuCreateEvent_Click(object sender, EventArgs e)
        {
            var form = new FRM_ScheduleEvent();
            form.ShowDialog(this);

            if(form.AddSuccess)
                LoadListView();
        }
        private void CO_DateListView_Load(object sender, EventArgs e)
        {
            ApplyEditionRight();
        }
        /// <summary>
        /// Plain get/set over workDate; nothing else in this class reads it.
        /// </summary>
        public DateTime WorkDate
        {
            get
            {
                return workDate;
            }
            set
            {
                workDate = value;
            }
        }
        /// <summary>
        /// Clicking the toolbar background moves focus to the caption, matching the panel click and
        /// item selection.
        /// </summary>
        private void tsMain_Click(object sender, EventArgs e)
        {
            bool notFocused = !this.caption.Focused;
            if (notFocused)
            {
                this.caption.Focus();
            }
        }
        /// <summary>
        /// Clears all five check marks and then checks the one matching View, so an unknown View
        /// leaves none checked. View is saved to the registry before loading, so InitUserControl
        /// restores the same window on the next start.
        /// </summary>
        private void ListView()
        {
            近15天ToolStripMenuItem.Checked = false;
            this.天ToolStripMenuItem.Checked = false;
            this.半年ToolStripMenuItem.Checked = false;
            this.年ToolStripMenuItem.Checked = false;
            this.全部ToolStripMenuItem.Checked = false;
            if (View == 15)
            {
                this.近15天ToolStripMenuItem.Checked = true;
            }
            else if (View == 30)
            {
                this.天ToolStripMenuItem.Checked = true;
            }
            else if (View == 180)
            {
                this.半年ToolStripMenuItem.Checked = true;
            }
            else if (View == 365)
            {
                this.年ToolStripMenuItem.Checked = true;
            }
            else if (View == 999)
            {
                this.全部ToolStripMenuItem.Checked = true;
            }
            SystemAndNet.WriteRegistry("HKEY_CURRENT_USER\\Software\\Microsoft\\CO_OA_SYS\\WORK_DATE_LIST", this.View.ToString());
            this.LoadListView();
        }

        #region 表视图操作视图 (近15天/近30天/近半年/一年内/全部)
        /// <summary>
        /// The five menu handlers differ only in the View value they set before calling ListView:
        /// 15, 30, 180, 365 or 999.
        /// </summary>
        private void 近15天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View = 15;
            this.ListView();
        }
        private void 天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View = 30;
            this.ListView();
        }
        private void 半年ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View = 180;
            this.ListView();
        }

        private void 年ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View = 365;
            this.ListView();
        }
        private void 全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View = 999;
            this.ListView();
        }
        #endregion
    }
}
