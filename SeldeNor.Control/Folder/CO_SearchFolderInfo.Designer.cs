namespace SeldeNor.Control.Folder
{
    partial class CO_SearchFolderInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            this.cboFolderType = new Telerik.WinControls.UI.RadDropDownList();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreateDate = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.lblFolderDesc = new Telerik.WinControls.UI.RadLabel();
            this.lblFolderName = new Telerik.WinControls.UI.RadLabel();
            this.txtFolderName = new Telerik.WinControls.UI.RadTextBox();
            this.txtFolderDesc = new Telerik.WinControls.UI.RadTextBox();
            this.lblFolderType = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cboFolderType)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderType)).BeginInit();
            this.SuspendLayout();
            // 
            // cboFolderType
            // 
            this.cboFolderType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboFolderType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "公共文件夹";
            radListDataItem2.Text = "私有文件夹";
            this.cboFolderType.Items.Add(radListDataItem1);
            this.cboFolderType.Items.Add(radListDataItem2);
            this.cboFolderType.Location = new System.Drawing.Point(3, 85);
            this.cboFolderType.Name = "cboFolderType";
            this.cboFolderType.Size = new System.Drawing.Size(240, 24);
            this.cboFolderType.TabIndex = 2;
            this.cboFolderType.ThemeName = "TelerikMetroTouch";
            this.cboFolderType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFolderType_KeyUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFolderName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFolderName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboFolderType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCreateDate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFolderDesc, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtFolderDesc, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(246, 340);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCreateDate.Location = new System.Drawing.Point(3, 115);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(86, 23);
            this.lblCreateDate.TabIndex = 26;
            this.lblCreateDate.Text = "录入日期:";
            this.lblCreateDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCreateDate.ThemeName = "TelerikMetroTouch";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(3, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 23);
            this.label2.TabIndex = 29;
            this.label2.Text = "文件夹类型:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.ThemeName = "TelerikMetroTouch";
            // 
            // lblFolderDesc
            // 
            this.lblFolderDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFolderDesc.Location = new System.Drawing.Point(3, 171);
            this.lblFolderDesc.Name = "lblFolderDesc";
            this.lblFolderDesc.Size = new System.Drawing.Size(55, 23);
            this.lblFolderDesc.TabIndex = 19;
            this.lblFolderDesc.Text = "备注:";
            this.lblFolderDesc.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderDesc.ThemeName = "TelerikMetroTouch";
            // 
            // lblFolderName
            // 
            this.lblFolderName.BackColor = System.Drawing.Color.Transparent;
            this.lblFolderName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFolderName.ForeColor = System.Drawing.Color.Black;
            this.lblFolderName.Location = new System.Drawing.Point(3, 3);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(55, 23);
            this.lblFolderName.TabIndex = 17;
            this.lblFolderName.Text = "名称:";
            this.lblFolderName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderName.ThemeName = "TelerikMetroTouch";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFolderName.Location = new System.Drawing.Point(3, 29);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(240, 24);
            this.txtFolderName.TabIndex = 1;
            this.txtFolderName.ThemeName = "TelerikMetroTouch";
            this.txtFolderName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolderName_KeyPress);
            this.txtFolderName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFolderType_KeyUp);
            // 
            // txtFolderDesc
            // 
            this.txtFolderDesc.AutoSize = false;
            this.txtFolderDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFolderDesc.Location = new System.Drawing.Point(3, 197);
            this.txtFolderDesc.Multiline = true;
            this.txtFolderDesc.Name = "txtFolderDesc";
            this.txtFolderDesc.Size = new System.Drawing.Size(240, 89);
            this.txtFolderDesc.TabIndex = 4;
            this.txtFolderDesc.ThemeName = "TelerikMetroTouch";
            this.txtFolderDesc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFolderType_KeyUp);
            // 
            // lblFolderType
            // 
            this.lblFolderType.Location = new System.Drawing.Point(78, 111);
            this.lblFolderType.Name = "lblFolderType";
            this.lblFolderType.Size = new System.Drawing.Size(2, 2);
            this.lblFolderType.TabIndex = 30;
            // 
            // CO_SearchFolderInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFolderType);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CO_SearchFolderInfo";
            this.Size = new System.Drawing.Size(246, 340);
            ((System.ComponentModel.ISupportInitialize)(this.cboFolderType)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownList cboFolderType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel lblCreateDate;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadLabel lblFolderDesc;
        private Telerik.WinControls.UI.RadLabel lblFolderName;
        private Telerik.WinControls.UI.RadTextBox txtFolderName;
        private Telerik.WinControls.UI.RadTextBox txtFolderDesc;
        private Telerik.WinControls.UI.RadLabel lblFolderType;
        private SeldeNor.Control.Search.CO_SearchDateTimePicker ucSearchDateTimePicker1;
    }
}
