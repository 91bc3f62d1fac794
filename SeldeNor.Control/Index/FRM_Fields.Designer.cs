using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using SeldeNor.Utility.Common;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Index
{
    /// <summary>
    /// 编辑字段
    /// </summary>
    public partial class FRM_Fields : RadForm
    {
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Fields));
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            this.txtDBCString = new Telerik.WinControls.UI.RadTextBox();
            this.gbDBText = new Telerik.WinControls.UI.RadGroupBox();
            this.txtDBSelectSql = new Telerik.WinControls.UI.RadTextBox();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.cmLstFields = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_0 = new System.Windows.Forms.ImageList(this.components);
            this.gbItem = new Telerik.WinControls.UI.RadGroupBox();
            this.tvItems = new System.Windows.Forms.TreeView();
            this.btnDeleteItem = new Telerik.WinControls.UI.RadButton();
            this.btnModifyItem = new Telerik.WinControls.UI.RadButton();
            this.btnAddItem = new Telerik.WinControls.UI.RadButton();
            this.gbPro = new Telerik.WinControls.UI.RadGroupBox();
            this.gbTextBox = new Telerik.WinControls.UI.RadGroupBox();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtDefaultValue = new Telerik.WinControls.UI.RadTextBox();
            this.lblTxtDefaultValue = new Telerik.WinControls.UI.RadLabel();
            this.gbDateTime = new Telerik.WinControls.UI.RadGroupBox();
            this.cboFormat = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAutoPrompt = new Telerik.WinControls.UI.RadCheckBox();
            this.dtDefaultValue = new Telerik.WinControls.UI.RadDateTimePicker();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.gbIntTextBox = new Telerik.WinControls.UI.RadGroupBox();
            this.nudMaxValue = new System.Windows.Forms.NumericUpDown();
            this.lblMaxValue = new Telerik.WinControls.UI.RadLabel();
            this.nudMinValue = new System.Windows.Forms.NumericUpDown();
            this.lblMinValue = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.intTxtDefaultValue = new Telerik.WinControls.UI.RadTextBox();
            this.gbView = new Telerik.WinControls.UI.RadGroupBox();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblControlViewName = new Telerik.WinControls.UI.RadLabel();
            this.txtFieldName = new Telerik.WinControls.UI.RadTextBox();
            this.cmbFieldControlType = new Telerik.WinControls.UI.RadDropDownList();
            this.lblFieldName = new Telerik.WinControls.UI.RadLabel();
            this.lblFieldControlType = new Telerik.WinControls.UI.RadLabel();
            this.lblDefaultValue = new Telerik.WinControls.UI.RadLabel();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnExit = new Telerik.WinControls.UI.RadButton();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            this.ucRegard1 = new SeldeNor.Control.CO_Regard();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBCString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDBText)).BeginInit();
            this.gbDBText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBSelectSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.cmLstFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbItem)).BeginInit();
            this.gbItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPro)).BeginInit();
            this.gbPro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTextBox)).BeginInit();
            this.gbTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTxtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDateTime)).BeginInit();
            this.gbDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntTextBox)).BeginInit();
            this.gbIntTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTxtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbView)).BeginInit();
            this.gbView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldControlType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldControlType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDBCString
            // 
            this.txtDBCString.AutoSize = false;
            this.txtDBCString.Location = new System.Drawing.Point(22, 55);
            this.txtDBCString.Name = "txtDBCString";
            this.txtDBCString.Size = new System.Drawing.Size(405, 49);
            this.txtDBCString.TabIndex = 13;
            ((Telerik.WinControls.UI.RadTextBoxBase)(this.txtDBCString)).Multiline = true;
            this.txtDBCString.ThemeName = "TelerikMetroTouch";
            this.txtDBCString.TextChanged += new System.EventHandler(this.txtDBCString_TextChanged);
            // 
            // gbDBText
            // 
            this.gbDBText.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDBText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDBText.Controls.Add(this.txtDBSelectSql);
            this.gbDBText.Controls.Add(this.label5);
            this.gbDBText.Controls.Add(this.label1);
            this.gbDBText.Controls.Add(this.txtDBCString);
            this.gbDBText.HeaderText = "下拉列表";
            this.gbDBText.Location = new System.Drawing.Point(4, 122);
            this.gbDBText.Name = "gbDBText";
            this.gbDBText.Size = new System.Drawing.Size(454, 185);
            this.gbDBText.TabIndex = 26;
            this.gbDBText.TabStop = false;
            this.gbDBText.Text = "若SQL没有则默认从字典中获取！";
            this.gbDBText.ThemeName = "TelerikMetroTouch";
            this.gbDBText.Visible = false;
            // 
            // txtDBSelectSql
            // 
            this.txtDBSelectSql.AutoSize = false;
            this.txtDBSelectSql.Location = new System.Drawing.Point(22, 134);
            this.txtDBSelectSql.Name = "txtDBSelectSql";
            this.txtDBSelectSql.Size = new System.Drawing.Size(405, 49);
            this.txtDBSelectSql.TabIndex = 21;
            ((Telerik.WinControls.UI.RadTextBoxBase)(this.txtDBSelectSql)).Multiline = true;
            this.txtDBSelectSql.ThemeName = "TelerikMetroTouch";
            this.txtDBSelectSql.TextChanged += new System.EventHandler(this.txtDBSelectSql_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(22, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "数据库连接字符串：";
            this.label5.ThemeName = "TelerikMetroTouch";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 23);
            this.label1.TabIndex = 20;
            this.label1.Text = "SQL查询脚本：";
            this.label1.ThemeName = "TelerikMetroTouch";
            // 
            // cmLstFields
            // 
            this.cmLstFields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddItem,
            this.mnuModifyItem,
            this.mnuDeleteItem});
            this.cmLstFields.Name = "cmLstFields";
            this.cmLstFields.Size = new System.Drawing.Size(113, 70);
            // 
            // mnuAddItem
            // 
            this.mnuAddItem.Name = "mnuAddItem";
            this.mnuAddItem.Size = new System.Drawing.Size(112, 22);
            this.mnuAddItem.Text = "新增";
            // 
            // mnuModifyItem
            // 
            this.mnuModifyItem.Name = "mnuModifyItem";
            this.mnuModifyItem.Size = new System.Drawing.Size(112, 22);
            this.mnuModifyItem.Text = "编辑";
            // 
            // mnuDeleteItem
            // 
            this.mnuDeleteItem.Name = "mnuDeleteItem";
            this.mnuDeleteItem.Size = new System.Drawing.Size(112, 22);
            this.mnuDeleteItem.Text = "删除";
            // 
            // imageList_0
            // 
            this.imageList_0.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_0.ImageStream")));
            this.imageList_0.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_0.Images.SetKeyName(0, "");
            this.imageList_0.Images.SetKeyName(1, "");
            // 
            // gbItem
            // 
            this.gbItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbItem.Controls.Add(this.tvItems);
            this.gbItem.Controls.Add(this.btnDeleteItem);
            this.gbItem.Controls.Add(this.btnModifyItem);
            this.gbItem.Controls.Add(this.btnAddItem);
            this.gbItem.HeaderText = "日期时间";
            this.gbItem.Location = new System.Drawing.Point(4, 122);
            this.gbItem.Name = "gbItem";
            this.gbItem.Size = new System.Drawing.Size(454, 185);
            this.gbItem.TabIndex = 17;
            this.gbItem.TabStop = false;
            this.gbItem.Text = "若SQL没有则默认从字典中获取！";
            this.gbItem.ThemeName = "TelerikMetroTouch";
            this.gbItem.Visible = false;
            // 
            // tvItems
            // 
            this.tvItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvItems.LabelEdit = true;
            this.tvItems.Location = new System.Drawing.Point(24, 33);
            this.tvItems.Name = "tvItems";
            this.tvItems.ShowLines = false;
            this.tvItems.ShowRootLines = false;
            this.tvItems.Size = new System.Drawing.Size(282, 147);
            this.tvItems.TabIndex = 9;
            this.tvItems.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvItems_AfterLabelEdit);
            this.tvItems.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvItems_NodeMouseClick);
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_error;
            this.btnDeleteItem.Location = new System.Drawing.Point(312, 121);
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(68, 32);
            this.btnDeleteItem.TabIndex = 12;
            this.btnDeleteItem.Text = "删除";
            ((Telerik.WinControls.UI.RadButtonBase)(this.btnDeleteItem)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteItem.ThemeName = "TelerikMetroTouch";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // btnModifyItem
            // 
            this.btnModifyItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_edit;
            this.btnModifyItem.Location = new System.Drawing.Point(312, 77);
            this.btnModifyItem.Name = "btnModifyItem";
            this.btnModifyItem.Size = new System.Drawing.Size(68, 32);
            this.btnModifyItem.TabIndex = 11;
            this.btnModifyItem.Text = "编辑";
            ((Telerik.WinControls.UI.RadButtonBase)(this.btnModifyItem)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyItem.ThemeName = "TelerikMetroTouch";
            this.btnModifyItem.Click += new System.EventHandler(this.btnModifyItem_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_add;
            this.btnAddItem.Location = new System.Drawing.Point(312, 33);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(68, 32);
            this.btnAddItem.TabIndex = 10;
            this.btnAddItem.Text = "新增";
            ((Telerik.WinControls.UI.RadButtonBase)(this.btnAddItem)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddItem.ThemeName = "TelerikMetroTouch";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // gbPro
            // 
            this.gbPro.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPro.Controls.Add(this.cmbFieldControlType);
            this.gbPro.Controls.Add(this.txtFieldName);
            this.gbPro.Controls.Add(this.lblFieldName);
            this.gbPro.Controls.Add(this.lblFieldControlType);
            this.gbPro.Controls.Add(this.gbIntTextBox);
            this.gbPro.Controls.Add(this.gbDateTime);
            this.gbPro.Controls.Add(this.gbTextBox);
            this.gbPro.Controls.Add(this.gbItem);
            this.gbPro.Controls.Add(this.gbDBText);
            this.gbPro.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.gbPro.HeaderText = "属性";
            this.gbPro.Location = new System.Drawing.Point(12, 131);
            this.gbPro.Name = "gbPro";
            this.gbPro.Size = new System.Drawing.Size(464, 315);
            this.gbPro.TabIndex = 18;
            this.gbPro.TabStop = false;
            this.gbPro.Text = "属性";
            this.gbPro.ThemeName = "TelerikMetroTouch";
            // 
            // gbTextBox
            // 
            this.gbTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTextBox.Controls.Add(this.nudLength);
            this.gbTextBox.Controls.Add(this.label2);
            this.gbTextBox.Controls.Add(this.lblTxtDefaultValue);
            this.gbTextBox.Controls.Add(this.txtDefaultValue);
            this.gbTextBox.HeaderText = "文本框";
            this.gbTextBox.Location = new System.Drawing.Point(4, 122);
            this.gbTextBox.Name = "gbTextBox";
            this.gbTextBox.Size = new System.Drawing.Size(454, 185);
            this.gbTextBox.TabIndex = 24;
            this.gbTextBox.TabStop = false;
            this.gbTextBox.Text = "文本框";
            this.gbTextBox.ThemeName = "TelerikMetroTouch";
            this.gbTextBox.Visible = false;
            // 
            // nudLength
            // 
            this.nudLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudLength.Location = new System.Drawing.Point(104, 79);
            this.nudLength.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(202, 21);
            this.nudLength.TabIndex = 21;
            this.nudLength.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLength.ValueChanged += new System.EventHandler(this.nudLength_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 23);
            this.label2.TabIndex = 20;
            this.label2.Text = "输入框长度：";
            this.label2.ThemeName = "TelerikMetroTouch";
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Location = new System.Drawing.Point(104, 27);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(202, 30);
            this.txtDefaultValue.TabIndex = 13;
            this.txtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.txtDefaultValue.TextChanged += new System.EventHandler(this.txtDefaultValue_TextChanged);
            // 
            // lblTxtDefaultValue
            // 
            this.lblTxtDefaultValue.Location = new System.Drawing.Point(38, 34);
            this.lblTxtDefaultValue.Name = "lblTxtDefaultValue";
            this.lblTxtDefaultValue.Size = new System.Drawing.Size(55, 23);
            this.lblTxtDefaultValue.TabIndex = 18;
            this.lblTxtDefaultValue.Text = "默认值：";
            this.lblTxtDefaultValue.ThemeName = "TelerikMetroTouch";
            // 
            // gbDateTime
            // 
            this.gbDateTime.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDateTime.Controls.Add(this.chkAutoPrompt);
            this.gbDateTime.Controls.Add(this.cboFormat);
            this.gbDateTime.Controls.Add(this.dtDefaultValue);
            this.gbDateTime.Controls.Add(this.label3);
            this.gbDateTime.Controls.Add(this.lblDefaultValue);
            this.gbDateTime.HeaderText = "日期时间";
            this.gbDateTime.Location = new System.Drawing.Point(4, 122);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(454, 185);
            this.gbDateTime.TabIndex = 23;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "日期时间";
            this.gbDateTime.ThemeName = "TelerikMetroTouch";
            this.gbDateTime.Visible = false;
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem9.Text = "";
            this.cboFormat.Items.Add(radListDataItem9);
            this.cboFormat.Location = new System.Drawing.Point(105, 76);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(201, 30);
            this.cboFormat.TabIndex = 23;
            this.cboFormat.ThemeName = "TelerikMetroTouch";
            this.cboFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboFormat_SelectedIndexChanged);
            // 
            // chkAutoPrompt
            // 
            this.chkAutoPrompt.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoPrompt.Location = new System.Drawing.Point(105, 131);
            this.chkAutoPrompt.Name = "chkAutoPrompt";
            this.chkAutoPrompt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAutoPrompt.Size = new System.Drawing.Size(159, 32);
            this.chkAutoPrompt.TabIndex = 24;
            this.chkAutoPrompt.Text = "自动弹出日历面板";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkAutoPrompt)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoPrompt.ThemeName = "TelerikMetroTouch";
            this.chkAutoPrompt.Click += new System.EventHandler(this.chkAutoPrompt_CheckedChanged);
            // 
            // dtDefaultValue
            // 
            this.dtDefaultValue.CalendarSize = new System.Drawing.Size(300, 300);
            this.dtDefaultValue.Location = new System.Drawing.Point(106, 24);
            this.dtDefaultValue.Name = "dtDefaultValue";
            this.dtDefaultValue.Size = new System.Drawing.Size(200, 30);
            this.dtDefaultValue.TabIndex = 22;
            this.dtDefaultValue.TabStop = false;
            this.dtDefaultValue.Text = "2015年11月23日";
            this.dtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.dtDefaultValue.Value = new System.DateTime(2023, 10, 17, 10, 6, 24, 464);
            this.dtDefaultValue.ValueChanged += new System.EventHandler(this.dtDefaultValue_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 23);
            this.label3.TabIndex = 20;
            this.label3.Text = "日期时间格式：";
            this.label3.ThemeName = "TelerikMetroTouch";
            // 
            // gbIntTextBox
            // 
            this.gbIntTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbIntTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbIntTextBox.Controls.Add(this.nudMaxValue);
            this.gbIntTextBox.Controls.Add(this.lblMaxValue);
            this.gbIntTextBox.Controls.Add(this.nudMinValue);
            this.gbIntTextBox.Controls.Add(this.lblMinValue);
            this.gbIntTextBox.Controls.Add(this.label4);
            this.gbIntTextBox.Controls.Add(this.intTxtDefaultValue);
            this.gbIntTextBox.HeaderText = "整数框";
            this.gbIntTextBox.Location = new System.Drawing.Point(4, 122);
            this.gbIntTextBox.Name = "gbIntTextBox";
            this.gbIntTextBox.Size = new System.Drawing.Size(454, 185);
            this.gbIntTextBox.TabIndex = 25;
            this.gbIntTextBox.TabStop = false;
            this.gbIntTextBox.Text = "文本框";
            this.gbIntTextBox.ThemeName = "TelerikMetroTouch";
            this.gbIntTextBox.Visible = false;
            // 
            // nudMaxValue
            // 
            this.nudMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxValue.Location = new System.Drawing.Point(103, 121);
            this.nudMaxValue.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudMaxValue.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudMaxValue.Name = "nudMaxValue";
            this.nudMaxValue.Size = new System.Drawing.Size(202, 21);
            this.nudMaxValue.TabIndex = 23;
            this.nudMaxValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudMaxValue.ValueChanged += new System.EventHandler(this.nudMaxValue_ValueChanged);
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.Location = new System.Drawing.Point(39, 121);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(55, 23);
            this.lblMaxValue.TabIndex = 22;
            this.lblMaxValue.Text = "最大值：";
            this.lblMaxValue.ThemeName = "TelerikMetroTouch";
            // 
            // nudMinValue
            // 
            this.nudMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMinValue.Location = new System.Drawing.Point(104, 75);
            this.nudMinValue.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudMinValue.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudMinValue.Name = "nudMinValue";
            this.nudMinValue.Size = new System.Drawing.Size(202, 21);
            this.nudMinValue.TabIndex = 21;
            this.nudMinValue.ValueChanged += new System.EventHandler(this.nudMinValue_ValueChanged);
            // 
            // lblMinValue
            // 
            this.lblMinValue.Location = new System.Drawing.Point(40, 75);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(55, 23);
            this.lblMinValue.TabIndex = 20;
            this.lblMinValue.Text = "最小值：";
            this.lblMinValue.ThemeName = "TelerikMetroTouch";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(40, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 23);
            this.label4.TabIndex = 18;
            this.label4.Text = "默认值：";
            this.label4.ThemeName = "TelerikMetroTouch";
            // 
            // intTxtDefaultValue
            // 
            this.intTxtDefaultValue.Location = new System.Drawing.Point(104, 25);
            this.intTxtDefaultValue.Name = "intTxtDefaultValue";
            this.intTxtDefaultValue.Size = new System.Drawing.Size(202, 30);
            this.intTxtDefaultValue.TabIndex = 13;
            this.intTxtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.intTxtDefaultValue.TextChanged += new System.EventHandler(this.intTxtDefaultValue_TextChanged);
            // 
            // gbView
            // 
            this.gbView.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbView.Controls.Add(this.flowPanel);
            this.gbView.Controls.Add(this.lblControlViewName);
            this.gbView.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.gbView.HeaderText = "控件类型预览";
            this.gbView.Location = new System.Drawing.Point(12, 5);
            this.gbView.Name = "gbView";
            this.gbView.Size = new System.Drawing.Size(464, 120);
            this.gbView.TabIndex = 14;
            this.gbView.TabStop = false;
            this.gbView.Text = "控件类型预览";
            this.gbView.ThemeName = "TelerikMetroTouch";
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(84, 46);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(348, 66);
            this.flowPanel.TabIndex = 1;
            // 
            // lblControlViewName
            // 
            this.lblControlViewName.Location = new System.Drawing.Point(81, 23);
            this.lblControlViewName.Name = "lblControlViewName";
            this.lblControlViewName.Size = new System.Drawing.Size(71, 23);
            this.lblControlViewName.TabIndex = 0;
            this.lblControlViewName.Text = "文本框：";
            this.lblControlViewName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblControlViewName.ThemeName = "TelerikMetroTouch";
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(107, 31);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(325, 30);
            this.txtFieldName.TabIndex = 15;
            this.txtFieldName.ThemeName = "TelerikMetroTouch";
            this.txtFieldName.TextChanged += new System.EventHandler(this.txtFieldName_TextChanged);
            this.txtFieldName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldName_KeyPress);
            // 
            // cmbFieldControlType
            // 
            this.cmbFieldControlType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "单行文本";
            radListDataItem2.Text = "整数文本";
            radListDataItem3.Text = "选择项";
            radListDataItem4.Text = "单选框";
            radListDataItem5.Text = "多选框";
            radListDataItem6.Text = "日期";
            radListDataItem7.Text = "字典文本";
            radListDataItem8.Text = "";
            this.cmbFieldControlType.Items.Add(radListDataItem1);
            this.cmbFieldControlType.Items.Add(radListDataItem2);
            this.cmbFieldControlType.Items.Add(radListDataItem3);
            this.cmbFieldControlType.Items.Add(radListDataItem4);
            this.cmbFieldControlType.Items.Add(radListDataItem5);
            this.cmbFieldControlType.Items.Add(radListDataItem6);
            this.cmbFieldControlType.Items.Add(radListDataItem7);
            this.cmbFieldControlType.Items.Add(radListDataItem8);
            this.cmbFieldControlType.Location = new System.Drawing.Point(108, 77);
            this.cmbFieldControlType.Name = "cmbFieldControlType";
            this.cmbFieldControlType.Size = new System.Drawing.Size(324, 30);
            this.cmbFieldControlType.TabIndex = 16;
            this.cmbFieldControlType.ThemeName = "TelerikMetroTouch";
            this.cmbFieldControlType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbFieldControlType_MouseDown);
            this.cmbFieldControlType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbFieldControlType_SelectedIndexChanged);
            // 
            // lblFieldName
            // 
            this.lblFieldName.Location = new System.Drawing.Point(28, 34);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(71, 23);
            this.lblFieldName.TabIndex = 11;
            this.lblFieldName.Text = "字段名称：";
            this.lblFieldName.ThemeName = "TelerikMetroTouch";
            // 
            // lblFieldControlType
            // 
            this.lblFieldControlType.Location = new System.Drawing.Point(28, 80);
            this.lblFieldControlType.Name = "lblFieldControlType";
            this.lblFieldControlType.Size = new System.Drawing.Size(71, 23);
            this.lblFieldControlType.TabIndex = 12;
            this.lblFieldControlType.Text = "控件类型：";
            this.lblFieldControlType.ThemeName = "TelerikMetroTouch";
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.Location = new System.Drawing.Point(40, 27);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(55, 23);
            this.lblDefaultValue.TabIndex = 18;
            this.lblDefaultValue.Text = "默认值：";
            this.lblDefaultValue.ThemeName = "TelerikMetroTouch";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::SeldeNor.Control.Properties.Resources.TJ_save;
            this.btnSave.Location = new System.Drawing.Point(253, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 32);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "保存";
            ((Telerik.WinControls.UI.RadButtonBase)(this.btnSave)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::SeldeNor.Control.Properties.Resources.TJ_delete;
            this.btnExit.Location = new System.Drawing.Point(359, 452);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 32);
            this.btnExit.TabIndex = 36;
            this.btnExit.Text = "退出";
            ((Telerik.WinControls.UI.RadButtonBase)(this.btnExit)).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // ucRegard1
            // 
            this.ucRegard1.Location = new System.Drawing.Point(12, 452);
            this.ucRegard1.Name = "ucRegard1";
            this.ucRegard1.RegardIcon = SeldeNor.Control.enmRegardIcon.e提醒;
            this.ucRegard1.RegardMessage = "请仔细仔细定义控件属性,相应的属性会发生变化.";
            this.ucRegard1.Size = new System.Drawing.Size(225, 28);
            this.ucRegard1.TabIndex = 20;
            this.ucRegard1.Visible = false;
            // 
            // FRM_Fields
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(481, 485);
            this.Controls.Add(this.gbView);
            this.Controls.Add(this.ucRegard1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gbPro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_Fields";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增字段";
            this.ThemeName = "TelerikMetroTouch";
            this.Shown += new System.EventHandler(this.FRM_Fields_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtDBCString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDBText)).EndInit();
            this.gbDBText.ResumeLayout(false);
            this.gbDBText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBSelectSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.cmLstFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbItem)).EndInit();
            this.gbItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPro)).EndInit();
            this.gbPro.ResumeLayout(false);
            this.gbPro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTextBox)).EndInit();
            this.gbTextBox.ResumeLayout(false);
            this.gbTextBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTxtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDateTime)).EndInit();
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntTextBox)).EndInit();
            this.gbIntTextBox.ResumeLayout(false);
            this.gbIntTextBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTxtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbView)).EndInit();
            this.gbView.ResumeLayout(false);
            this.gbView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldControlType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldControlType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
