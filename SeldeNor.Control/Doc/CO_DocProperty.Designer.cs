namespace SeldeNor.Control.Doc
{
    partial class CO_DocProperty
    {
        private Telerik.WinControls.UI.RadButton btnClear;
        private Telerik.WinControls.UI.RadButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadPageView tabDoc;
        private Telerik.WinControls.UI.RadPageViewPage tabDocInfo;
        private Telerik.WinControls.UI.RadPageViewPage tabIndex;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private CO_DocGerenalProPerty ucDocGerenalProPerty1;

        private void InitializeComponent()
        {
            this.tabDoc = new Telerik.WinControls.UI.RadPageView();
            this.tabDocInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucDocGerenalProPerty1 = new CO_DocGerenalProPerty();
            this.tabIndex = new Telerik.WinControls.UI.RadPageViewPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnClear = new Telerik.WinControls.UI.RadButton();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            ((System.ComponentModel.ISupportInitialize)(this.tabDoc)).BeginInit();
            this.tabDoc.SuspendLayout();
            this.tabDocInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            this.SuspendLayout();
            // 
            // tabDoc
            // 
            this.tabDoc.Controls.Add(this.tabDocInfo);
            this.tabDoc.Controls.Add(this.tabIndex);
            this.tabDoc.DefaultPage = this.tabDocInfo;
            this.tabDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDoc.ItemSize = new System.Drawing.Size(120, 22);
            this.tabDoc.Location = new System.Drawing.Point(0, 0);
            this.tabDoc.Name = "tabDoc";
            this.tabDoc.SelectedPage = this.tabIndex;
            this.tabDoc.Size = new System.Drawing.Size(236, 426);
            this.tabDoc.TabIndex = 6;
            this.tabDoc.ThemeName = "TelerikMetroTouch";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabDoc.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
            // 
            // tabDocInfo
            // 
            this.tabDocInfo.Controls.Add(this.ucDocGerenalProPerty1);
            this.tabDocInfo.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tabDocInfo.Location = new System.Drawing.Point(5, 35);
            this.tabDocInfo.Name = "tabDocInfo";
            this.tabDocInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDocInfo.Size = new System.Drawing.Size(226, 386);
            this.tabDocInfo.Text = "常规";
            // 
            // ucDocGerenalProPerty1
            // 
            this.ucDocGerenalProPerty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocGerenalProPerty1.DocumentProperty = null;
            this.ucDocGerenalProPerty1.HasModify = false;
            this.ucDocGerenalProPerty1.IsSearchType = false;
            this.ucDocGerenalProPerty1.Location = new System.Drawing.Point(3, 3);
            this.ucDocGerenalProPerty1.Name = "ucDocGerenalProPerty1";
            this.ucDocGerenalProPerty1.Size = new System.Drawing.Size(220, 380);
            this.ucDocGerenalProPerty1.TabIndex = 0;
            // 
            // tabIndex
            // 
            this.tabIndex.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tabIndex.Location = new System.Drawing.Point(5, 35);
            this.tabIndex.Name = "tabIndex";
            this.tabIndex.Padding = new System.Windows.Forms.Padding(3);
            this.tabIndex.Size = new System.Drawing.Size(226, 386);
            this.tabIndex.Text = "索引";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(236, 38);
            this.panel1.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.TJ_ok;
            this.btnOK.Location = new System.Drawing.Point(19, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClear
            // 
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.Image = Properties.Resources.TJ_close;
            this.btnClear.Location = new System.Drawing.Point(120, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 32);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "清空";
            this.btnClear.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClear.ThemeName = "TelerikMetroTouch";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // CO_DocProperty
            // 
            this.Controls.Add(this.tabDoc);
            this.Controls.Add(this.panel1);
            this.Name = "CO_DocProperty";
            this.Size = new System.Drawing.Size(236, 464);
            ((System.ComponentModel.ISupportInitialize)(this.tabDoc)).EndInit();
            this.tabDoc.ResumeLayout(false);
            this.tabDocInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
