namespace SeldeNor.Control.MyDesktop
{
    partial class CO_HTMLDocListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_HTMLDocListView));
            this.imgSmall = new System.Windows.Forms.ImageList(this.components);
            this.cMnuLocalDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHtmlPro = new System.Windows.Forms.ToolStripMenuItem();
            this.lsvDocument = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colWWW = new System.Windows.Forms.ColumnHeader();
            this.colLogonName = new System.Windows.Forms.ColumnHeader();
            this.colLogonPws = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.imgLarge = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cMnuLocalDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgSmall
            // 
            this.imgSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmall.ImageStream")));
            this.imgSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSmall.Images.SetKeyName(0, "HtmlDoc");
            this.imgSmall.Images.SetKeyName(1, "HtmlDocOpen");
            // 
            // cMnuLocalDoc
            // 
            this.cMnuLocalDoc.Font = new System.Drawing.Font("宋体", 10F);
            this.cMnuLocalDoc.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMnuLocalDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewHTML,
            this.mnuOpenHTML,
            this.mnuDeleteHTML,
            this.toolStripMenuItem3,
            this.mnuHtmlPro});
            this.cMnuLocalDoc.Name = "cMnuLocalDoc";
            this.cMnuLocalDoc.Size = new System.Drawing.Size(120, 114);
            // 
            // mnuNewHTML
            // 
            this.mnuNewHTML.Image = Properties.Resources.TJ_Add_plus;
            this.mnuNewHTML.Name = "mnuNewHTML";
            this.mnuNewHTML.Size = new System.Drawing.Size(119, 26);
            this.mnuNewHTML.Text = "增加";
            this.mnuNewHTML.Click += new System.EventHandler(this.mnuNewHTML_Click);
            // 
            // mnuOpenHTML
            // 
            this.mnuOpenHTML.Image = Properties.Resources.TJ_check;
            this.mnuOpenHTML.Name = "mnuOpenHTML";
            this.mnuOpenHTML.Size = new System.Drawing.Size(119, 26);
            this.mnuOpenHTML.Text = "打开";
            this.mnuOpenHTML.Click += new System.EventHandler(this.mnuOpenHTML_Click);
            // 
            // mnuDeleteHTML
            // 
            this.mnuDeleteHTML.Image = Properties.Resources.TJ_Delete_doc;
            this.mnuDeleteHTML.Name = "mnuDeleteHTML";
            this.mnuDeleteHTML.Size = new System.Drawing.Size(119, 26);
            this.mnuDeleteHTML.Text = "删除";
            this.mnuDeleteHTML.Click += new System.EventHandler(this.mnuDeleteHTML_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(116, 6);
            // 
            // mnuHtmlPro
            // 
            this.mnuHtmlPro.Image = Properties.Resources.TJ_edit;
            this.mnuHtmlPro.Name = "mnuHtmlPro";
            this.mnuHtmlPro.Size = new System.Drawing.Size(119, 26);
            this.mnuHtmlPro.Text = "属性";
            this.mnuHtmlPro.Click += new System.EventHandler(this.mnuHtmlPro_Click);
            // 
            // lsvDocument
            // 
            this.lsvDocument.AllowDrop = true;
            this.lsvDocument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvDocument.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colWWW,
            this.colLogonName,
            this.colLogonPws,
            this.colDescription});
            this.lsvDocument.ContextMenuStrip = this.cMnuLocalDoc;
            this.lsvDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvDocument.FullRowSelect = true;
            this.lsvDocument.HideSelection = false;
            this.lsvDocument.LargeImageList = this.imgLarge;
            this.lsvDocument.Location = new System.Drawing.Point(0, 0);
            this.lsvDocument.Name = "lsvDocument";
            this.lsvDocument.ShowItemToolTips = true;
            this.lsvDocument.Size = new System.Drawing.Size(454, 363);
            this.lsvDocument.SmallImageList = this.imgSmall;
            this.lsvDocument.TabIndex = 3;
            this.lsvDocument.UseCompatibleStateImageBehavior = false;
            this.lsvDocument.View = System.Windows.Forms.View.Details;
            this.lsvDocument.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lsvDocument_ItemMouseHover);
            this.lsvDocument.Click += new System.EventHandler(this.lsvDocument_Click);
            this.lsvDocument.DoubleClick += new System.EventHandler(this.lsvDocument_DoubleClick);
            this.lsvDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lsvDocument_MouseUp);
            // 
            // colName
            // 
            this.colName.Text = "名称";
            this.colName.Width = 130;
            // 
            // colWWW
            // 
            this.colWWW.Text = "网址";
            this.colWWW.Width = 70;
            // 
            // colLogonName
            // 
            this.colLogonName.Text = "登录帐号";
            this.colLogonName.Width = 65;
            // 
            // colLogonPws
            // 
            this.colLogonPws.Text = "登录密码";
            this.colLogonPws.Width = 65;
            // 
            // colDescription
            // 
            this.colDescription.Text = "说明";
            this.colDescription.Width = 180;
            // 
            // imgLarge
            // 
            this.imgLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLarge.ImageStream")));
            this.imgLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLarge.Images.SetKeyName(0, "HtmlDoc");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.CheckFileExists = false;
            // 
            // CO_HTMLDocListView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lsvDocument);
            this.Name = "CO_HTMLDocListView";
            this.Size = new System.Drawing.Size(454, 363);
            this.cMnuLocalDoc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cMnuLocalDoc;
        private System.Windows.Forms.ColumnHeader colWWW;
        private System.Windows.Forms.ColumnHeader colLogonName;
        private System.Windows.Forms.ColumnHeader colLogonPws;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ImageList imgSmall;
        private System.Windows.Forms.ImageList imgLarge;
        private System.Windows.Forms.ListView lsvDocument;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteHTML;
        private System.Windows.Forms.ToolStripMenuItem mnuHtmlPro;
        private System.Windows.Forms.ToolStripMenuItem mnuNewHTML;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenHTML;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    }
}
