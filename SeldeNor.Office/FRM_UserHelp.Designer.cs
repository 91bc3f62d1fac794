using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;


namespace SeldeNor.Office
{
    public class FRM_UserHelp : RadForm
    {
        public FRM_UserHelp()
        {
            this.InitializeComponent();
            if (SystemConfig.ShowCompanyInfo)
            {
                this.lblCMP.Visible = true;
                this.btnHelpBBS.Visible = true;
            }
            else
            {
                this.lblCMP.Visible = false;
                this.btnHelpBBS.Visible = false;
            }
            this.chkOnceRun.Checked = SystemConfig.ShowHelp;
        }

        private void btnDoc_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new Uri(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "help/pub/setup.html")).AbsoluteUri + "?mod=clientzipselect");
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("无法打开帮助文档!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void btnExist_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelpBBS_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.fabrikam.example");
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new Uri(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "help/pub/help.html")).AbsoluteUri + "?mod=clientzipselect");
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("无法打开帮助文档!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void chkOnceRun_Click(object sender, EventArgs e)
        {
            if (SystemConfig.ShowHelp == this.chkOnceRun.Checked)
            {
                return;
            }
            SystemConfig.ShowHelp = this.chkOnceRun.Checked;
            SystemConfig.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FRM_UserHelp_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FRM_UserHelp));
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.lblCMP = new ToolStripStatusLabel();
            this.btnHelpBBS = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.btnDoc = new RadButton();
            this.btnPDF = new RadButton();
            this.panelLS = new Panel();
            this.radGroupBox1 = new RadGroupBox();
            this.textBox1 = new RadTextBox();
            this.groupBox1 = new RadGroupBox();
            this.chkOnceRun = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new RadGroupBox();
            this.label2 = new RadLabel();
            this.label3 = new RadLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lnkCmp = new System.Windows.Forms.LinkLabel();
            this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
            ((ISupportInitialize)this).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.btnDoc).BeginInit();
            ((ISupportInitialize)this.btnPDF).BeginInit();
            this.panelLS.SuspendLayout();
            ((ISupportInitialize)this.radGroupBox1).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)this.textBox1).BeginInit();
            ((ISupportInitialize)this.groupBox1).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.groupBox2).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.label2).BeginInit();
            ((ISupportInitialize)this.label3).BeginInit();
            base.SuspendLayout();
            this.statusStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripStatusLabel1,
                this.lblCMP,
                this.btnHelpBBS,
                this.toolStripStatusLabel4
            });
            this.statusStrip1.Location = new Point(0, 493);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(861, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(116, 17);
            this.toolStripStatusLabel1.Text = "Fabrikam.网上办公系统";
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Size = new Size(158, 17);
            this.lblCMP.Text = "版权：示例公司";
            this.btnHelpBBS.IsLink = true;
            this.btnHelpBBS.Name = "btnHelpBBS";
            this.btnHelpBBS.Size = new Size(104, 17);
            this.btnHelpBBS.Text = "http://www.fabrikam.example";
            this.btnHelpBBS.Click += new EventHandler(this.btnHelpBBS_Click);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new Size(0, 17);
            this.btnDoc.BackColor = Color.White;
            this.btnDoc.Font = new Font("Tahoma", 11f);
            this.btnDoc.Image = Properties.Resources.btnDoc;
            this.btnDoc.Location = new Point(34, 48);
            this.btnDoc.Name = "btnDoc";
            this.btnDoc.Size = new Size(195, 70);
            this.btnDoc.TabIndex = 3;
            this.btnDoc.Text = "";
            this.btnDoc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDoc.ThemeName = "TelerikMetroTouch";
            this.btnDoc.Click += new EventHandler(this.btnDoc_Click);
            this.btnPDF.BackColor = Color.White;
            this.btnPDF.Font = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnPDF.Image = Properties.Resources.btnPDF;
            this.btnPDF.Location = new Point(34, 143);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new Size(191, 73);
            this.btnPDF.TabIndex = 2;
            this.btnPDF.Text = "";
            this.btnPDF.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPDF.ThemeName = "TelerikMetroTouch";
            this.btnPDF.Click += new EventHandler(this.btnPDF_Click);
            this.panelLS.BackColor = Color.White;
            this.panelLS.Controls.Add(this.groupBox2);
            this.panelLS.Controls.Add(this.radGroupBox1);
            this.panelLS.Controls.Add(this.groupBox1);
            this.panelLS.Dock = DockStyle.Fill;
            this.panelLS.Location = new Point(0, 0);
            this.panelLS.Name = "panelLS";
            this.panelLS.Size = new Size(861, 493);
            this.panelLS.TabIndex = 48;
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.textBox1);
            this.radGroupBox1.HeaderText = "帮助信息";
            this.radGroupBox1.Location = new Point(323, 4);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(535, 483);
            this.radGroupBox1.TabIndex = 58;
            this.radGroupBox1.Text = "帮助信息";
            this.radGroupBox1.TabStop = false;
            this.radGroupBox1.ThemeName = "TelerikMetroTouch";
            this.textBox1.AutoSize = false;
            this.textBox1.BackColor = SystemColors.HighlightText;
            this.textBox1.Font = new Font("Tahoma", 9f);
            this.textBox1.Location = new Point(23, 35);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(495, 431);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.ThemeName = "TelerikMetroTouch";
            this.textBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.btnDoc);
            this.groupBox1.Controls.Add(this.btnPDF);
            this.groupBox1.HeaderText = "帮助文档(查看如下文档前必须安装PDF或Word文档阅读器)";
            this.groupBox1.Location = new Point(26, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(271, 240);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.Text = "帮助文档(查看如下文档前必须安装PDF或Word文档阅读器)";
            this.groupBox1.TabStop = false;
            this.groupBox1.ThemeName = "TelerikMetroTouch";
            this.chkOnceRun.AutoSize = true;
            this.chkOnceRun.Checked = true;
            this.chkOnceRun.CheckState = CheckState.Checked;
            this.chkOnceRun.Location = new Point(4, 497);
            this.chkOnceRun.Name = "chkOnceRun";
            this.chkOnceRun.Size = new Size(96, 16);
            this.chkOnceRun.TabIndex = 3;
            this.chkOnceRun.Text = "下次启动时显示";
            this.chkOnceRun.TextAlign = ContentAlignment.MiddleCenter;
            this.chkOnceRun.UseVisualStyleBackColor = true;
            this.chkOnceRun.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkOnceRun.Click += new EventHandler(this.chkOnceRun_Click);
            this.groupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox2.BackColor = Color.White;
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Controls.Add(this.lnkCmp);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.HeaderText = "升级服务";
            this.groupBox2.Location = new Point(26, 274);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(271, 213);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.Text = "升级服务";
            this.groupBox2.TabStop = false;
            this.groupBox2.ThemeName = "TelerikMetroTouch";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 9f);
            this.label2.Location = new Point(15, 83);
            this.label2.Margin = new Padding(6, 0, 3, 0);
            this.label2.MaximumSize = new Size(0, 16);
            this.label2.Name = "label2";
            this.label2.RootElement.MaxSize = new Size(0, 16);
            this.label2.Size = new Size(152, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "某某软件公司";
            this.label2.ThemeName = "TelerikMetroTouch";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 9f);
            this.label3.Location = new Point(15, 47);
            this.label3.Margin = new Padding(6, 0, 3, 0);
            this.label3.MaximumSize = new Size(0, 16);
            this.label3.Name = "label3";
            this.label3.RootElement.MaxSize = new Size(0, 16);
            this.label3.Size = new Size(144, 16);
            this.label3.TabIndex = 46;
            this.label3.Text = "独立开发者：张三";
            this.label3.ThemeName = "TelerikMetroTouch";
            this.lnkCmp.AutoSize = true;
            this.lnkCmp.Location = new Point(16, 126);
            this.lnkCmp.Name = "lnkCmp";
            this.lnkCmp.Size = new Size(143, 12);
            this.lnkCmp.TabIndex = 43;
            this.lnkCmp.TabStop = true;
            this.lnkCmp.Text = "http://www.supplier.example";
            this.lnkCmp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCmp_LinkClicked);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(16, 157);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(251, 12);
            this.linkLabel1.TabIndex = 43;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.upgrade.example";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            base.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(861, 515);
            base.Controls.Add(this.chkOnceRun);
            base.Controls.Add(this.panelLS);
            base.Controls.Add(this.statusStrip1);
            base.Name = "Fabrikam.网上办公系统";
            base.RootElement.ApplyShapeToControl = true;
            this.Text = "Fabrikam.网上办公系统";
            this.ThemeName = "TelerikMetroTouch";
            base.Load += new EventHandler(this.FRM_UserHelp_Load);

            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)this.btnDoc).EndInit();
            ((ISupportInitialize)this.btnPDF).EndInit();
            this.panelLS.ResumeLayout(false);
            ((ISupportInitialize)this.radGroupBox1).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.textBox1).EndInit();
            ((ISupportInitialize)this.groupBox1).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.groupBox2).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.label2).EndInit();
            ((ISupportInitialize)this.label3).EndInit();
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
            this.PerformLayout();


            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowIcon = false;
        }

        private void lnkCmp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.supplier.example");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.upgrade.example");
        }

        private ToolStripStatusLabel btnHelpBBS;

        private CheckBox chkOnceRun;

        private IContainer components;

        private ToolStripStatusLabel lblCMP;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel toolStripStatusLabel1;

        private RadGroupBox groupBox2;

        private RadLabel label3;

        private LinkLabel linkLabel1;

        private LinkLabel lnkCmp;

        private RadButton btnPDF;

        private RadButton btnDoc;

        private Panel panelLS;

        private RadGroupBox groupBox1;

        private RadGroupBox radGroupBox1;

        private RadLabel label2;

        private RadTextBox textBox1;

        private TelerikMetroTouchTheme telerikMetroTouchTheme1;

        private ToolStripStatusLabel toolStripStatusLabel4;
    };
}
