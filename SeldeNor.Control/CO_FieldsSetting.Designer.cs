namespace SeldeNor.Control
{
    partial class CO_FieldsSetting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_FieldsSetting));
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            this.tvFields = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tvItems = new System.Windows.Forms.TreeView();
            this.cmLstFields = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLstItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFieldAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFieldModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFieldDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFieldCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.txtDBCString = new Telerik.WinControls.UI.RadTextBox();
            this.lblControlViewName = new Telerik.WinControls.UI.RadLabel();
            this.ucRegard1 = new SeldeNor.Control.CO_Regard();
            this.txtDBSelectSql = new Telerik.WinControls.UI.RadTextBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.lblDefaultValue = new Telerik.WinControls.UI.RadLabel();
            this.dtDefaultValue = new Telerik.WinControls.UI.RadDateTimePicker();
            this.chkAutoPrompt = new Telerik.WinControls.UI.RadCheckBox();
            this.cboFormat = new Telerik.WinControls.UI.RadDropDownList();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.intTxtDefaultValue = new Telerik.WinControls.UI.RadTextBox();
            this.nudMinValue = new System.Windows.Forms.NumericUpDown();
            this.lblMinValue = new Telerik.WinControls.UI.RadLabel();
            this.nudMaxValue = new System.Windows.Forms.NumericUpDown();
            this.lblMaxValue = new Telerik.WinControls.UI.RadLabel();
            this.lblTxtDefaultValue = new Telerik.WinControls.UI.RadLabel();
            this.txtDefaultValue = new Telerik.WinControls.UI.RadTextBox();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.lblFieldName = new Telerik.WinControls.UI.RadLabel();
            this.lblFieldControlType = new Telerik.WinControls.UI.RadLabel();
            this.cmbFieldControlType = new Telerik.WinControls.UI.RadDropDownList();
            this.txtFieldName = new Telerik.WinControls.UI.RadTextBox();
            this.btnCancle = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.gbView = new Telerik.WinControls.UI.RadGroupBox();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDeleteItem = new Telerik.WinControls.UI.RadButton();
            this.btnModifyItem = new Telerik.WinControls.UI.RadButton();
            this.btnAddItem = new Telerik.WinControls.UI.RadButton();
            this.gbPro = new Telerik.WinControls.UI.RadGroupBox();
            this.gbItem = new Telerik.WinControls.UI.RadGroupBox();
            this.gbDBText = new Telerik.WinControls.UI.RadGroupBox();
            this.gbDateTime = new Telerik.WinControls.UI.RadGroupBox();
            this.gbIntTextBox = new Telerik.WinControls.UI.RadGroupBox();
            this.gbTextBox = new Telerik.WinControls.UI.RadGroupBox();
            this.cmLstFields.SuspendLayout();
            this.cmLstItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBCString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBSelectSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTxtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTxtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldControlType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldControlType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbView)).BeginInit();
            this.gbView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPro)).BeginInit();
            this.gbPro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbItem)).BeginInit();
            this.gbItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDBText)).BeginInit();
            this.gbDBText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDateTime)).BeginInit();
            this.gbDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntTextBox)).BeginInit();
            this.gbIntTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTextBox)).BeginInit();
            this.gbTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvFields
            // 
            this.tvFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvFields.ContextMenuStrip = this.cmLstFields;
            this.tvFields.FullRowSelect = true;
            this.tvFields.HideSelection = false;
            this.tvFields.ImageIndex = 0;
            this.tvFields.ImageList = this.imageList;
            this.tvFields.LabelEdit = true;
            this.tvFields.Location = new System.Drawing.Point(7, 31);
            this.tvFields.Name = "tvFields";
            this.tvFields.SelectedImageIndex = 1;
            this.tvFields.ShowNodeToolTips = true;
            this.tvFields.Size = new System.Drawing.Size(314, 427);
            this.tvFields.TabIndex = 0;
            this.tvFields.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvFields_BeforeLabelEdit);
            this.tvFields.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvFields_AfterLabelEdit);
            this.tvFields.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFields_NodeMouseClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folderclosed.gif");
            this.imageList.Images.SetKeyName(1, "folderopen.gif");
            // 
            // tvItems
            // 
            this.tvItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvItems.LabelEdit = true;
            this.tvItems.Location = new System.Drawing.Point(71, 28);
            this.tvItems.Name = "tvItems";
            this.tvItems.ShowLines = false;
            this.tvItems.ShowRootLines = false;
            this.tvItems.Size = new System.Drawing.Size(268, 177);
            this.tvItems.TabIndex = 9;
            this.tvItems.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvItems_AfterLabelEdit);
            this.tvItems.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvItems_NodeMouseClick);
            // 
            // cmLstFields
            // 
            this.cmLstFields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFieldAdd,
            this.mnuFieldModify,
            this.mnuFieldDelete,
            this.toolStripMenuItem2,
            this.mnuFieldCopy});
            this.cmLstFields.Name = "cmLstFields";
            this.cmLstFields.Size = new System.Drawing.Size(125, 98);
            this.cmLstFields.Opening += new System.ComponentModel.CancelEventHandler(this.cmLstFields_Opening);
            // 
            // mnuAddItem
            // 
            this.mnuAddItem.Name = "mnuAddItem";
            this.mnuAddItem.Size = new System.Drawing.Size(112, 22);
            this.mnuAddItem.Text = "增加文本";
            // 
            // mnuModifyItem
            // 
            this.mnuModifyItem.Name = "mnuModifyItem";
            this.mnuModifyItem.Size = new System.Drawing.Size(112, 22);
            this.mnuModifyItem.Text = "编辑文本";
            // 
            // mnuDeleteItem
            // 
            this.mnuDeleteItem.Name = "mnuDeleteItem";
            this.mnuDeleteItem.Size = new System.Drawing.Size(112, 22);
            this.mnuDeleteItem.Text = "删除文本";
            // 
            // cmLstItems
            // 
            this.cmLstItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddItem,
            this.mnuModifyItem,
            this.mnuDeleteItem});
            this.cmLstItems.Name = "cmLstFields";
            this.cmLstItems.Size = new System.Drawing.Size(113, 70);
            // 
            // mnuFieldAdd
            // 
            this.mnuFieldAdd.Name = "mnuFieldAdd";
            this.mnuFieldAdd.Size = new System.Drawing.Size(124, 22);
            this.mnuFieldAdd.Text = "增加字段";
            this.mnuFieldAdd.Click += new System.EventHandler(this.mnuFieldAdd_Click);
            // 
            // mnuFieldModify
            // 
            this.mnuFieldModify.Name = "mnuFieldModify";
            this.mnuFieldModify.Size = new System.Drawing.Size(124, 22);
            this.mnuFieldModify.Text = "编辑字段";
            this.mnuFieldModify.Click += new System.EventHandler(this.mnuFieldModify_Click);
            // 
            // mnuFieldDelete
            // 
            this.mnuFieldDelete.Name = "mnuFieldDelete";
            this.mnuFieldDelete.Size = new System.Drawing.Size(124, 22);
            this.mnuFieldDelete.Text = "删除字段";
            this.mnuFieldDelete.Click += new System.EventHandler(this.mnuFieldDelete_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripSeparator1";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuFieldCopy
            // 
            this.mnuFieldCopy.Name = "mnuFieldCopy";
            this.mnuFieldCopy.Size = new System.Drawing.Size(124, 22);
            this.mnuFieldCopy.Text = "复制字段";
            this.mnuFieldCopy.Click += new System.EventHandler(this.mnuFieldCopy_Click);
            // 
            // txtDBCString
            // 
            this.txtDBCString.AutoSize = false;
            this.txtDBCString.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDBCString.Location = new System.Drawing.Point(71, 55);
            this.txtDBCString.Multiline = true;
            this.txtDBCString.Name = "txtDBCString";
            this.txtDBCString.Size = new System.Drawing.Size(405, 58);
            this.txtDBCString.TabIndex = 13;
            this.txtDBCString.ThemeName = "TelerikMetroTouch";
            this.txtDBCString.TextChanged += new System.EventHandler(this.txtDBCString_TextChanged);
            // 
            // lblControlViewName
            // 
            this.lblControlViewName.Location = new System.Drawing.Point(73, 21);
            this.lblControlViewName.Name = "lblControlViewName";
            this.lblControlViewName.Size = new System.Drawing.Size(71, 23);
            this.lblControlViewName.TabIndex = 0;
            this.lblControlViewName.Text = "当前视图：";
            this.lblControlViewName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblControlViewName.ThemeName = "TelerikMetroTouch";
            // 
            // ucRegard1
            // 
            this.ucRegard1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucRegard1.ForeColor = System.Drawing.Color.IndianRed;
            this.ucRegard1.Location = new System.Drawing.Point(36, 484);
            this.ucRegard1.Name = "ucRegard1";
            this.ucRegard1.RegardIcon = SeldeNor.Control.enmRegardIcon.e提醒;
            this.ucRegard1.RegardMessage = "在表格或提交界面中，数字型不会显示货币符号和分割符";
            this.ucRegard1.Size = new System.Drawing.Size(286, 28);
            this.ucRegard1.TabIndex = 20;
            // 
            // txtDBSelectSql
            // 
            this.txtDBSelectSql.AutoSize = false;
            this.txtDBSelectSql.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDBSelectSql.Location = new System.Drawing.Point(71, 148);
            this.txtDBSelectSql.Multiline = true;
            this.txtDBSelectSql.Name = "txtDBSelectSql";
            this.txtDBSelectSql.Size = new System.Drawing.Size(405, 54);
            this.txtDBSelectSql.TabIndex = 21;
            this.txtDBSelectSql.ThemeName = "TelerikMetroTouch";
            this.txtDBSelectSql.TextChanged += new System.EventHandler(this.txtDBSelectSql_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 23);
            this.label1.TabIndex = 20;
            this.label1.Text = "字段查询SQL语句：";
            this.label1.ThemeName = "TelerikMetroTouch";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(37, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 23);
            this.label2.TabIndex = 20;
            this.label2.Text = "字段长度选择";
            this.label2.ThemeName = "TelerikMetroTouch";
            // 
            // nudLength
            // 
            this.nudLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudLength.Location = new System.Drawing.Point(134, 77);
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
            this.nudLength.Size = new System.Drawing.Size(202, 24);
            this.nudLength.TabIndex = 21;
            this.nudLength.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLength.ValueChanged += new System.EventHandler(this.nudLength_ValueChanged);
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.Location = new System.Drawing.Point(68, 32);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(55, 23);
            this.lblDefaultValue.TabIndex = 18;
            this.lblDefaultValue.Text = "默认值：";
            this.lblDefaultValue.ThemeName = "TelerikMetroTouch";
            // 
            // dtDefaultValue
            // 
            this.dtDefaultValue.CalendarSize = new System.Drawing.Size(300, 300);
            this.dtDefaultValue.Location = new System.Drawing.Point(131, 28);
            this.dtDefaultValue.Name = "dtDefaultValue";
            this.dtDefaultValue.Size = new System.Drawing.Size(200, 30);
            this.dtDefaultValue.TabIndex = 22;
            this.dtDefaultValue.TabStop = false;
            this.dtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.dtDefaultValue.Value = new System.DateTime(2023, 10, 17, 9, 3, 48, 330);
            this.dtDefaultValue.ValueChanged += new System.EventHandler(this.dtDefaultValue_ValueChanged);
            // 
            // chkAutoPrompt
            // 
            this.chkAutoPrompt.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoPrompt.Location = new System.Drawing.Point(131, 134);
            this.chkAutoPrompt.Name = "chkAutoPrompt";
            this.chkAutoPrompt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAutoPrompt.Size = new System.Drawing.Size(159, 32);
            this.chkAutoPrompt.TabIndex = 24;
            this.chkAutoPrompt.Text = "录入界面自动提示";
            this.chkAutoPrompt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoPrompt.ThemeName = "TelerikMetroTouch";
            this.chkAutoPrompt.Click += new System.EventHandler(this.chkAutoPrompt_CheckedChanged);
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem9.Text = "格式1";
            this.cboFormat.Items.Add(radListDataItem9);
            this.cboFormat.Location = new System.Drawing.Point(131, 76);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(201, 30);
            this.cboFormat.TabIndex = 23;
            this.cboFormat.ThemeName = "TelerikMetroTouch";
            this.cboFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboFormat_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(38, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 23);
            this.label3.TabIndex = 20;
            this.label3.Text = "字段显示格式";
            this.label3.ThemeName = "TelerikMetroTouch";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(73, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 23);
            this.label4.TabIndex = 18;
            this.label4.Text = "默认值：";
            this.label4.ThemeName = "TelerikMetroTouch";
            // 
            // intTxtDefaultValue
            // 
            this.intTxtDefaultValue.Location = new System.Drawing.Point(135, 42);
            this.intTxtDefaultValue.Name = "intTxtDefaultValue";
            this.intTxtDefaultValue.Size = new System.Drawing.Size(202, 30);
            this.intTxtDefaultValue.TabIndex = 13;
            this.intTxtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.intTxtDefaultValue.TextChanged += new System.EventHandler(this.intTxtDefaultValue_TextChanged);
            // 
            // nudMinValue
            // 
            this.nudMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMinValue.Location = new System.Drawing.Point(137, 94);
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
            this.nudMinValue.Size = new System.Drawing.Size(202, 24);
            this.nudMinValue.TabIndex = 21;
            this.nudMinValue.ValueChanged += new System.EventHandler(this.nudMinValue_ValueChanged);
            // 
            // lblMinValue
            // 
            this.lblMinValue.Location = new System.Drawing.Point(75, 95);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(55, 23);
            this.lblMinValue.TabIndex = 20;
            this.lblMinValue.Text = "最小值：";
            this.lblMinValue.ThemeName = "TelerikMetroTouch";
            // 
            // nudMaxValue
            // 
            this.nudMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMaxValue.Location = new System.Drawing.Point(135, 144);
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
            this.nudMaxValue.Size = new System.Drawing.Size(202, 24);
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
            this.lblMaxValue.Location = new System.Drawing.Point(74, 144);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(55, 23);
            this.lblMaxValue.TabIndex = 22;
            this.lblMaxValue.Text = "最大值：";
            this.lblMaxValue.ThemeName = "TelerikMetroTouch";
            // 
            // lblTxtDefaultValue
            // 
            this.lblTxtDefaultValue.Location = new System.Drawing.Point(68, 33);
            this.lblTxtDefaultValue.Name = "lblTxtDefaultValue";
            this.lblTxtDefaultValue.Size = new System.Drawing.Size(55, 23);
            this.lblTxtDefaultValue.TabIndex = 18;
            this.lblTxtDefaultValue.Text = "默认值：";
            this.lblTxtDefaultValue.ThemeName = "TelerikMetroTouch";
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Location = new System.Drawing.Point(135, 28);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(202, 30);
            this.txtDefaultValue.TabIndex = 13;
            this.txtDefaultValue.ThemeName = "TelerikMetroTouch";
            this.txtDefaultValue.TextChanged += new System.EventHandler(this.txtDefaultValue_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "字段查询SQL语句：";
            this.label5.ThemeName = "TelerikMetroTouch";
            // 
            // lblFieldName
            // 
            this.lblFieldName.Location = new System.Drawing.Point(62, 34);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(71, 23);
            this.lblFieldName.TabIndex = 11;
            this.lblFieldName.Text = "字段英文名：";
            this.lblFieldName.ThemeName = "TelerikMetroTouch";
            // 
            // lblFieldControlType
            // 
            this.lblFieldControlType.Location = new System.Drawing.Point(62, 78);
            this.lblFieldControlType.Name = "lblFieldControlType";
            this.lblFieldControlType.Size = new System.Drawing.Size(71, 23);
            this.lblFieldControlType.TabIndex = 12;
            this.lblFieldControlType.Text = "录入框类型：";
            this.lblFieldControlType.ThemeName = "TelerikMetroTouch";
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
            radListDataItem8.Text = "选项8";
            this.cmbFieldControlType.Items.Add(radListDataItem1);
            this.cmbFieldControlType.Items.Add(radListDataItem2);
            this.cmbFieldControlType.Items.Add(radListDataItem3);
            this.cmbFieldControlType.Items.Add(radListDataItem4);
            this.cmbFieldControlType.Items.Add(radListDataItem5);
            this.cmbFieldControlType.Items.Add(radListDataItem6);
            this.cmbFieldControlType.Items.Add(radListDataItem7);
            this.cmbFieldControlType.Items.Add(radListDataItem8);
            this.cmbFieldControlType.Location = new System.Drawing.Point(140, 73);
            this.cmbFieldControlType.Name = "cmbFieldControlType";
            this.cmbFieldControlType.Size = new System.Drawing.Size(203, 30);
            this.cmbFieldControlType.TabIndex = 16;
            this.cmbFieldControlType.ThemeName = "TelerikMetroTouch";
            this.cmbFieldControlType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbFieldControlType_SelectedIndexChanged);
            this.cmbFieldControlType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbFieldControlType_MouseDown);
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(140, 30);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(204, 30);
            this.txtFieldName.TabIndex = 15;
            this.txtFieldName.ThemeName = "TelerikMetroTouch";
            this.txtFieldName.TextChanged += new System.EventHandler(this.txtFieldName_TextChanged);
            this.txtFieldName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldName_KeyPress);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancle.Image = global::SeldeNor.Control.Properties.Resources.TJ_close;
            this.btnCancle.Location = new System.Drawing.Point(632, 484);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(82, 38);
            this.btnCancle.TabIndex = 17;
            this.btnCancle.Text = "取消";
            this.btnCancle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancle.ThemeName = "TelerikMetroTouch";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Image = global::SeldeNor.Control.Properties.Resources.TJ_save;
            this.btnSave.Location = new System.Drawing.Point(508, 484);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 38);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.tvFields);
            this.groupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.groupBox1.HeaderText = "字段清单";
            this.groupBox1.Location = new System.Drawing.Point(29, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 466);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字段清单";
            this.groupBox1.ThemeName = "TelerikMetroTouch";
            // 
            // gbView
            // 
            this.gbView.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbView.Controls.Add(this.flowPanel);
            this.gbView.Controls.Add(this.lblControlViewName);
            this.gbView.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.gbView.HeaderText = "视图清单";
            this.gbView.Location = new System.Drawing.Point(372, 12);
            this.gbView.Name = "gbView";
            this.gbView.Size = new System.Drawing.Size(521, 123);
            this.gbView.TabIndex = 14;
            this.gbView.TabStop = false;
            this.gbView.Text = "视图清单";
            this.gbView.ThemeName = "TelerikMetroTouch";
            // 
            // flowPanel
            // 
            this.flowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPanel.AutoScroll = true;
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(76, 49);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(427, 63);
            this.flowPanel.TabIndex = 1;
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_error;
            this.btnDeleteItem.Location = new System.Drawing.Point(355, 104);
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(73, 32);
            this.btnDeleteItem.TabIndex = 12;
            this.btnDeleteItem.Text = "删除选中";
            this.btnDeleteItem.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteItem.ThemeName = "TelerikMetroTouch";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // btnModifyItem
            // 
            this.btnModifyItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_edit;
            this.btnModifyItem.Location = new System.Drawing.Point(355, 67);
            this.btnModifyItem.Name = "btnModifyItem";
            this.btnModifyItem.Size = new System.Drawing.Size(73, 32);
            this.btnModifyItem.TabIndex = 11;
            this.btnModifyItem.Text = "编辑选中";
            this.btnModifyItem.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyItem.ThemeName = "TelerikMetroTouch";
            this.btnModifyItem.Click += new System.EventHandler(this.btnModifyItem_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_add;
            this.btnAddItem.Location = new System.Drawing.Point(355, 28);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(73, 32);
            this.btnAddItem.TabIndex = 10;
            this.btnAddItem.Text = "增加下拉文本";
            this.btnAddItem.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddItem.ThemeName = "TelerikMetroTouch";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // gbPro
            // 
            this.gbPro.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPro.BackColor = System.Drawing.Color.White;
            this.gbPro.Controls.Add(this.gbIntTextBox);
            this.gbPro.Controls.Add(this.gbTextBox);
            this.gbPro.Controls.Add(this.gbDateTime);
            this.gbPro.Controls.Add(this.gbDBText);
            this.gbPro.Controls.Add(this.gbItem);
            this.gbPro.Controls.Add(this.lblFieldName);
            this.gbPro.Controls.Add(this.lblFieldControlType);
            this.gbPro.Controls.Add(this.cmbFieldControlType);
            this.gbPro.Controls.Add(this.txtFieldName);
            this.gbPro.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.gbPro.HeaderText = "字段属性";
            this.gbPro.Location = new System.Drawing.Point(372, 141);
            this.gbPro.Name = "gbPro";
            this.gbPro.Size = new System.Drawing.Size(521, 339);
            this.gbPro.TabIndex = 18;
            this.gbPro.TabStop = false;
            this.gbPro.Text = "字段属性";
            this.gbPro.ThemeName = "TelerikMetroTouch";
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
            this.gbItem.HeaderText = "下拉项";
            this.gbItem.Location = new System.Drawing.Point(5, 119);
            this.gbItem.Name = "gbItem";
            this.gbItem.Size = new System.Drawing.Size(511, 210);
            this.gbItem.TabIndex = 17;
            this.gbItem.TabStop = false;
            this.gbItem.Text = "下拉项";
            this.gbItem.ThemeName = "TelerikMetroTouch";
            this.gbItem.Visible = false;
            // 
            // gbDBText
            // 
            this.gbDBText.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDBText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDBText.Controls.Add(this.txtDBSelectSql);
            this.gbDBText.Controls.Add(this.txtDBCString);
            this.gbDBText.Controls.Add(this.label5);
            this.gbDBText.Controls.Add(this.label1);
            this.gbDBText.HeaderText = "数据库下拉";
            this.gbDBText.Location = new System.Drawing.Point(5, 119);
            this.gbDBText.Name = "gbDBText";
            this.gbDBText.Size = new System.Drawing.Size(511, 210);
            this.gbDBText.TabIndex = 26;
            this.gbDBText.TabStop = false;
            this.gbDBText.Text = "数据库下拉";
            this.gbDBText.ThemeName = "TelerikMetroTouch";
            this.gbDBText.Visible = false;
            // 
            // gbDateTime
            // 
            this.gbDateTime.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDateTime.Controls.Add(this.cboFormat);
            this.gbDateTime.Controls.Add(this.label3);
            this.gbDateTime.Controls.Add(this.lblDefaultValue);
            this.gbDateTime.Controls.Add(this.dtDefaultValue);
            this.gbDateTime.Controls.Add(this.chkAutoPrompt);
            this.gbDateTime.HeaderText = "日期框";
            this.gbDateTime.Location = new System.Drawing.Point(5, 119);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(511, 210);
            this.gbDateTime.TabIndex = 23;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "日期框";
            this.gbDateTime.ThemeName = "TelerikMetroTouch";
            this.gbDateTime.Visible = false;
            // 
            // gbIntTextBox
            // 
            this.gbIntTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbIntTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbIntTextBox.Controls.Add(this.nudMinValue);
            this.gbIntTextBox.Controls.Add(this.lblMinValue);
            this.gbIntTextBox.Controls.Add(this.label4);
            this.gbIntTextBox.Controls.Add(this.intTxtDefaultValue);
            this.gbIntTextBox.Controls.Add(this.nudMaxValue);
            this.gbIntTextBox.Controls.Add(this.lblMaxValue);
            this.gbIntTextBox.HeaderText = "数值录入";
            this.gbIntTextBox.Location = new System.Drawing.Point(5, 119);
            this.gbIntTextBox.Name = "gbIntTextBox";
            this.gbIntTextBox.Size = new System.Drawing.Size(511, 210);
            this.gbIntTextBox.TabIndex = 25;
            this.gbIntTextBox.TabStop = false;
            this.gbIntTextBox.Text = "数值录入";
            this.gbIntTextBox.ThemeName = "TelerikMetroTouch";
            this.gbIntTextBox.Visible = false;
            // 
            // gbTextBox
            // 
            this.gbTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTextBox.Controls.Add(this.lblTxtDefaultValue);
            this.gbTextBox.Controls.Add(this.txtDefaultValue);
            this.gbTextBox.Controls.Add(this.nudLength);
            this.gbTextBox.Controls.Add(this.label2);
            this.gbTextBox.HeaderText = "文本框";
            this.gbTextBox.Location = new System.Drawing.Point(5, 119);
            this.gbTextBox.Name = "gbTextBox";
            this.gbTextBox.Size = new System.Drawing.Size(511, 210);
            this.gbTextBox.TabIndex = 24;
            this.gbTextBox.TabStop = false;
            this.gbTextBox.Text = "文本框";
            this.gbTextBox.ThemeName = "TelerikMetroTouch";
            this.gbTextBox.Visible = false;
            // 
            // CO_FieldsSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbView);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ucRegard1);
            this.Controls.Add(this.gbPro);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancle);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CO_FieldsSetting";
            this.Size = new System.Drawing.Size(933, 522);
            this.cmLstFields.ResumeLayout(false);
            this.cmLstItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDBCString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBSelectSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTxtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTxtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldControlType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldControlType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbView)).EndInit();
            this.gbView.ResumeLayout(false);
            this.gbView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPro)).EndInit();
            this.gbPro.ResumeLayout(false);
            this.gbPro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbItem)).EndInit();
            this.gbItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDBText)).EndInit();
            this.gbDBText.ResumeLayout(false);
            this.gbDBText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDateTime)).EndInit();
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntTextBox)).EndInit();
            this.gbIntTextBox.ResumeLayout(false);
            this.gbIntTextBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTextBox)).EndInit();
            this.gbTextBox.ResumeLayout(false);
            this.gbTextBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
