/*
 * Hosts four list controls for a desktop view inside nested Telerik split containers, above a
 * status strip docked at the bottom. The constructor builds the layout and picks which status
 * label is visible, but the child lists load no data until InitUserControl is called. The
 * GotoSelectFolder event does not keep its own delegate; it passes subscribers straight to three
 * of the child lists.
 */
using SeldeNor.Control;
using SeldeNor.Control.MyDesktop;
using SeldeNor.Control.Pane;
using SeldeNor.Utility;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SeldeNor.Office
{
    public class CO_MyDesktopPanel : UserControl
    {
        private IContainer components;
        private ToolStripButton lblCMP;
        private ToolStripLabel lblOEM;
        private ToolStripLabel tspLoadSelectElement;
        private ToolStrip tsState;
        private CO_DateListView ucDocPlanListView;
        private CO_OftenLookListView ucOftenLookListView1;
        private CO_OftenWebListView ucOftenWebListView1;
        private RadSplitContainer radSplitContainer1;
        private SplitPanel splitPanel1;
        private SplitPanel splitPanel2;
        private RadSplitContainer radSplitContainer2;
        private SplitPanel splitPanel3;
        private SplitPanel splitPanel4;
        private RadSplitContainer radSplitContainer3;
        private SplitPanel splitPanel5;
        private SplitPanel splitPanel6;
        private Panel panel1;
        private CO_OperateHistory ucOperateHistory1;

        /// <summary>
        /// Add and remove touch the same three children, so a handler detaches fully.
        /// ucOftenWebListView1 is not wired, so it raises nothing through this event.
        /// </summary>
        public event Folder_GotoSelectFolder GotoSelectFolder
        {
            add
            {
                this.ucOftenLookListView1.GotoSelectFolder += value;
                this.ucDocPlanListView.GotoSelectFolder += value;
                this.ucOperateHistory1.GotoSelectFolder += value;
            }
            remove
            {
                this.ucOftenLookListView1.GotoSelectFolder -= value;
                this.ucDocPlanListView.GotoSelectFolder -= value;
                this.ucOperateHistory1.GotoSelectFolder -= value;
            }
        }

        public CO_MyDesktopPanel()
        {
            this.InitializeComponent();
            // Exactly one of the two labels is shown, chosen once at construction.
            if (SystemConfig.ShowCompanyInfo)
            {
                this.lblCMP.Visible = true;
                this.lblOEM.Visible = false;
            }
            else
            {
                this.lblCMP.Visible = false;
                this.lblOEM.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// radSplitContainer2 splits splitPanel3 (left) from the history list (right). splitPanel3
        /// holds the horizontal radSplitContainer3, with the plan list on top and
        /// radSplitContainer1's two lists below. The BeginInit/SuspendLayout calls pair with the
        /// EndInit/ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsState = new ToolStrip();
            this.lblCMP = new ToolStripButton();
            this.lblOEM = new ToolStripLabel();
            this.tspLoadSelectElement = new ToolStripLabel();
            this.ucDocPlanListView = new CO_DateListView();
            this.ucOperateHistory1 = new CO_OperateHistory();
            this.ucOftenLookListView1 = new CO_OftenLookListView();
            this.ucOftenWebListView1 = new CO_OftenWebListView();
            this.radSplitContainer1 = new RadSplitContainer();
            this.splitPanel1 = new SplitPanel();
            this.splitPanel2 = new SplitPanel();
            this.radSplitContainer2 = new RadSplitContainer();
            this.splitPanel3 = new SplitPanel();
            this.splitPanel4 = new SplitPanel();
            this.radSplitContainer3 = new RadSplitContainer();
            this.splitPanel5 = new SplitPanel();
            this.panel1 = new Panel();
            this.splitPanel6 = new SplitPanel();
            this.tsState.SuspendLayout();
            this.radSplitContainer1.BeginInit();
            this.radSplitContainer1.SuspendLayout();
            this.splitPanel1.BeginInit();
            this.splitPanel1.SuspendLayout();
            this.splitPanel2.BeginInit();
            this.splitPanel2.SuspendLayout();
            this.radSplitContainer2.BeginInit();
            this.radSplitContainer2.SuspendLayout();
            this.splitPanel3.BeginInit();
            this.splitPanel3.SuspendLayout();
            this.splitPanel4.BeginInit();
            this.splitPanel4.SuspendLayout();
            this.radSplitContainer3.BeginInit();
            this.radSplitContainer3.SuspendLayout();
            this.splitPanel5.BeginInit();
            this.splitPanel5.SuspendLayout();
            this.splitPanel6.BeginInit();
            this.splitPanel6.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.tsState.Dock = DockStyle.Bottom;
            this.tsState.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripItem[] toolStripItemArray1 = new ToolStripItem[] { this.lblCMP, this.lblOEM, this.tspLoadSelectElement };
            this.tsState.Items.AddRange(toolStripItemArray1);
            this.tsState.Location = new Point(0, 627);
            this.tsState.Name = "tsState";
            this.tsState.RightToLeft = RightToLeft.No;
            this.tsState.Size = new Size(0x4ab, 0x19);
            this.tsState.TabIndex = 14;
            this.tsState.Text = "toolStrip1";
            this.lblCMP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblCMP.ImageTransparentColor = Color.Magenta;
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Size = new Size(60, 0x16);
            this.lblCMP.Text = "示例软件";
            this.lblCMP.Click += new EventHandler(this.lblCMP_Click);
            this.lblCMP.MouseEnter += new EventHandler(this.lblCMP_MouseEnter);
            this.lblCMP.MouseLeave += new EventHandler(this.lblCMP_MouseLeave);
            this.lblOEM.Name = "lblOEM";
            this.lblOEM.Size = new Size(0xd4, 0x16);
            this.lblOEM.Text = "400-000-0000 -- 010-00000000";
            this.tspLoadSelectElement.AutoSize = false;
            this.tspLoadSelectElement.Name = "tspLoadSelectElement";
            this.tspLoadSelectElement.Size = new Size(450, 0x16);
            this.tspLoadSelectElement.Visible = false;
            this.ucDocPlanListView.BackColor = Color.AliceBlue;
            this.ucDocPlanListView.CaptionText = "";
            this.ucDocPlanListView.Dock = DockStyle.Fill;
            this.ucDocPlanListView.Location = new Point(0, 0);
            this.ucDocPlanListView.Margin = new Padding(3, 4, 3, 4);
            this.ucDocPlanListView.Name = "ucDocPlanListView";
            this.ucDocPlanListView.Padding = new Padding(1);
            this.ucDocPlanListView.Size = new Size(0x325, 0x13b);
            this.ucDocPlanListView.TabIndex = 0;
            this.ucDocPlanListView.WorkDate = new DateTime(0x0L);
            this.ucOperateHistory1.BackColor = SystemColors.Window;
            this.ucOperateHistory1.Dock = DockStyle.Fill;
            this.ucOperateHistory1.Location = new Point(0, 0);
            this.ucOperateHistory1.Name = "ucOperateHistory1";
            this.ucOperateHistory1.Padding = new Padding(1);
            this.ucOperateHistory1.Size = new Size(0x182, 0x273);
            this.ucOperateHistory1.TabIndex = 0;
            this.ucOftenLookListView1.CaptionText = "";
            this.ucOftenLookListView1.Dock = DockStyle.Fill;
            this.ucOftenLookListView1.Location = new Point(0, 0);
            this.ucOftenLookListView1.Margin = new Padding(3, 4, 3, 4);
            this.ucOftenLookListView1.Name = "ucOftenLookListView1";
            this.ucOftenLookListView1.Padding = new Padding(1);
            this.ucOftenLookListView1.Size = new Size(400, 0x134);
            this.ucOftenLookListView1.TabIndex = 0;
            this.ucOftenWebListView1.CaptionText = "";
            this.ucOftenWebListView1.Dock = DockStyle.Fill;
            this.ucOftenWebListView1.Location = new Point(0, 0);
            this.ucOftenWebListView1.Margin = new Padding(3, 4, 3, 4);
            this.ucOftenWebListView1.Name = "ucOftenWebListView1";
            this.ucOftenWebListView1.Padding = new Padding(1);
            this.ucOftenWebListView1.Size = new Size(0x191, 0x134);
            this.ucOftenWebListView1.TabIndex = 0;
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = DockStyle.Fill;
            this.radSplitContainer1.Location = new Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.RootElement.MinSize = new Size(0, 0);
            this.radSplitContainer1.Size = new Size(0x325, 0x134);
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            this.radSplitContainer1.ThemeName = "TelerikMetroTouch";
            this.splitPanel1.Controls.Add(this.ucOftenLookListView1);
            this.splitPanel1.Location = new Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new Size(0, 0);
            this.splitPanel1.Size = new Size(400, 0x134);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "常用操作";
            this.splitPanel1.ThemeName = "TelerikMetroTouch";
            this.splitPanel2.Controls.Add(this.ucOftenWebListView1);
            this.splitPanel2.Location = new Point(0x194, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new Size(0, 0);
            this.splitPanel2.Size = new Size(0x191, 0x134);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "常用网站";
            this.splitPanel2.ThemeName = "TelerikMetroTouch";
            this.radSplitContainer2.Controls.Add(this.splitPanel3);
            this.radSplitContainer2.Controls.Add(this.splitPanel4);
            this.radSplitContainer2.Dock = DockStyle.Fill;
            this.radSplitContainer2.Location = new Point(0, 0);
            this.radSplitContainer2.Name = "radSplitContainer2";
            this.radSplitContainer2.RootElement.MinSize = new Size(0, 0);
            this.radSplitContainer2.Size = new Size(0x4ab, 0x273);
            this.radSplitContainer2.TabIndex = 15;
            this.radSplitContainer2.TabStop = false;
            this.radSplitContainer2.Text = "radSplitContainer2";
            this.radSplitContainer2.ThemeName = "TelerikMetroTouch";
            this.splitPanel3.Controls.Add(this.radSplitContainer3);
            this.splitPanel3.Location = new Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new Size(0, 0);
            this.splitPanel3.Size = new Size(0x325, 0x273);
            this.splitPanel3.SizeInfo.AutoSizeScale = new SizeF(0.1759026f, 0f);
            this.splitPanel3.SizeInfo.SplitterCorrection = new Size(0xd1, 0);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            this.splitPanel3.ThemeName = "FieldStudy";
            this.splitPanel4.Controls.Add(this.ucOperateHistory1);
            this.splitPanel4.Location = new Point(0x329, 0);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new Size(0, 0);
            this.splitPanel4.Size = new Size(0x182, 0x273);
            this.splitPanel4.SizeInfo.AutoSizeScale = new SizeF(-0.1759026f, 0f);
            this.splitPanel4.SizeInfo.SplitterCorrection = new Size(-209, 0);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            this.splitPanel4.Text = "软件操作记录";
            this.splitPanel4.ThemeName = "TelerikMetroTouch";
            this.radSplitContainer3.Controls.Add(this.splitPanel5);
            this.radSplitContainer3.Controls.Add(this.splitPanel6);
            this.radSplitContainer3.Dock = DockStyle.Fill;
            this.radSplitContainer3.Location = new Point(0, 0);
            this.radSplitContainer3.Name = "radSplitContainer3";
            this.radSplitContainer3.Orientation = Orientation.Horizontal;
            this.radSplitContainer3.RootElement.MinSize = new Size(0, 0);
            this.radSplitContainer3.Size = new Size(0x325, 0x273);
            this.radSplitContainer3.TabIndex = 16;
            this.radSplitContainer3.TabStop = false;
            this.radSplitContainer3.Text = "radSplitContainer3";
            this.radSplitContainer3.ThemeName = "TelerikMetroTouch";
            this.splitPanel5.Controls.Add(this.panel1);
            this.splitPanel5.Location = new Point(0, 0);
            this.splitPanel5.Name = "splitPanel5";
            this.splitPanel5.RootElement.MinSize = new Size(0, 0);
            this.splitPanel5.Size = new Size(0x325, 0x13b);
            this.splitPanel5.SizeInfo.AutoSizeScale = new SizeF(0f, 0.005617978f);
            this.splitPanel5.SizeInfo.SplitterCorrection = new Size(0, 3);
            this.splitPanel5.TabIndex = 0;
            this.splitPanel5.TabStop = false;
            this.splitPanel5.Text = "应办事宜";
            this.splitPanel5.ThemeName = "TelerikMetroTouch";
            this.panel1.Controls.Add(this.ucDocPlanListView);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x325, 0x13b);
            this.panel1.TabIndex = 1;
            this.splitPanel6.Controls.Add(this.radSplitContainer1);
            this.splitPanel6.Location = new Point(0, 0x13f);
            this.splitPanel6.Name = "splitPanel6";
            this.splitPanel6.RootElement.MinSize = new Size(0, 0);
            this.splitPanel6.Size = new Size(0x325, 0x134);
            this.splitPanel6.SizeInfo.AutoSizeScale = new SizeF(0f, -0.005617978f);
            this.splitPanel6.SizeInfo.SplitterCorrection = new Size(0, -3);
            this.splitPanel6.TabIndex = 1;
            this.splitPanel6.TabStop = false;
            this.splitPanel6.Text = "办公快捷访问区";
            this.splitPanel6.ThemeName = "TelerikMetroTouch";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainer2);
            this.Controls.Add(this.tsState);
            this.Name = "CO_MyDesktopPanel";
            base.Size = new Size(0x4ab, 0x28c);
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            this.radSplitContainer1.EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            this.splitPanel1.EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel2.EndInit();
            this.splitPanel2.ResumeLayout(false);
            this.radSplitContainer2.EndInit();
            this.radSplitContainer2.ResumeLayout(false);
            this.splitPanel3.EndInit();
            this.splitPanel3.ResumeLayout(false);
            this.splitPanel4.EndInit();
            this.splitPanel4.ResumeLayout(false);
            this.radSplitContainer3.EndInit();
            this.radSplitContainer3.ResumeLayout(false);
            this.splitPanel5.EndInit();
            this.splitPanel5.ResumeLayout(false);
            this.splitPanel6.EndInit();
            this.splitPanel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs in order, so an exception stops any later children from loading. The finally block
        /// restores the cursor even after a failure.
        /// </summary>
        public void InitUserControl(ColumnHeader[] columnHeaders)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.ucDocPlanListView.InitUserControl();
                // Set after the list's own init, replacing the designer's DateTime(0).
                this.ucDocPlanListView.WorkDate = DateTime.Now;
                this.ucOftenLookListView1.InitUserControl(columnHeaders);
                this.ucOftenWebListView1.InitUserControl(columnHeaders);
                this.ucOperateHistory1.InitUserControl();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("SeldeNor.Office", "CO_MyDesktopPanel", "InitUserControl", exception.Message);
                MessageBox.Show("服务器异常：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Process.Start hands the fixed address to the shell's default handler.
        /// </summary>
        private void lblCMP_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/index.htm");
        }

        private void lblCMP_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor is set on the whole panel, not the item, and MouseLeave resets it.
            this.Cursor = Cursors.Hand;
        }

        private void lblCMP_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
