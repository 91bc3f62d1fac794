/*
 * Shows a folder report in two panes. The left grid lists every CORE_DocClass row with type 0 once
 * InitUserControl is called. The right grid shows the rows that match a name and creation-time
 * filter when the search button is clicked. Both queries go through DataBaseProxy.Report, and the
 * resulting DataTables are bound straight to the grids. Clicking a cell in the right grid's folder
 * link column raises GotoSelectFolder with the selected row's id and name. Errors while loading or
 * searching are logged and shown in a message box rather than rethrown.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.Control.Pane;
using SeldeNor.Control.Search;
using Log = SeldeNor.Utility.Log;

namespace SeldeNor.Control.Report
{
    public class CO_FolderAndDocReport : UserControl
    {
        private RadButton btnSearch1;
        private DataGridViewLinkColumn colDocFolder;
        private DataGridView dgDescView;
        private DataGridView dgView4;
        private RadGroupBox groupBox1;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private RadLabel label4;
        private RadLabel label7;
        private ToolStripLabel lblCMP;
        private Panel p2;
        private Panel p4;
        private PaneCaptionEx paneCaptionEx1;
        private PaneCaptionEx paneCaptionEx2;
        private TableLayoutPanel tlpMain;
        private ToolStripLabel tspLoadSelectElement;
        private ToolStrip tsState;
        private RadTextBox txtFolderName;
        private CO_SearchDateTimePickerEx ucCreateTime;

        /// <summary>
        /// 选中文件夹时委托
        /// </summary>
        public event Folder_GotoSelectFolder GotoSelectFolder;

        #region 构造器
        /// <summary>
        /// 报表
        /// </summary>
        public CO_FolderAndDocReport()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 执行查询操作
        /// </summary>
        private void btnSearch1_Click( object sender, EventArgs e )
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The {0} placeholder receives the whole extra condition, so the text becomes "...
                // where type=0  and  1=1  and name like '%<escaped name>%'" followed by any time
                // condition.
                string sqlDocType = "select id ,name,createTime from CORE_DocClass where type=0 {0}";

                // Starting with 1=1 lets each optional condition be added with a leading "and",
                // whether or not an earlier one was added.
                string where = " 1=1 ";

                string folderName = this.txtFolderName.Text.Trim();

                // Single quotes are doubled before ReplaceSearchWildcard runs, and the result is
                // wrapped in % for a contains match; a blank box adds no name condition.
                if ( folderName != "" )
                    where = where + " and name like '%" + SeldeNor.OperateProxy.Search.SearchProxy.ReplaceSearchWildcard( folderName.Replace( "'", "''" ) ) + "%'";

                string createTime = ucCreateTime.GetDateTimeSearchSql( "createTime", true );

                // The time fragment is appended exactly as returned, with no connector added here.
                if ( createTime != "" )
                    where += createTime;

                DataTable table = DataBaseProxy.Report( string.Format( sqlDocType, " and " + where ) );

                dgDescView.DataSource = table;

                // When Report returns null the grid is simply cleared and the column tweaks are
                // skipped, since the id column would not exist.
                if ( table != null )
                {
                    // The id stays in the bound data so the cell click handler can read it.
                    dgDescView.Columns["id"].Visible = false;

                    this.colDocFolder.Width = 500;

                    dgDescView.Columns["createTime"].Width = 200;
                }

            }
            catch ( Exception ce )
            {
                Log.AddErrorLog( "CO_DocumentAndFolderSearch",
                    "btnSearch1_Click",
                    "文件夹检索按钮响应错误 ",
                    ce.Message );

                MessageBox.Show( "文件夹检索按钮响应错误:" + ce.Message ,
                    "提示",
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Error );
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 点击单元格
        /// </summary>
        private void dgDescView_CellClick( object sender, DataGridViewCellEventArgs e )
        {
            if ( this.dgDescView.SelectedRows.Count > 0 )
            {

                // Only clicks on the folder link column navigate; other cells just select the row.
                // Values are read from the first selected row, not from e.RowIndex.
                if ( e.ColumnIndex == this.colDocFolder.Index )
                {
                    string docFolderID = this.dgDescView.SelectedRows[0].Cells["id"].Value.ToString();

                    string docFolderName = this.dgDescView.SelectedRows[0].Cells[this.colDocFolder.Index].Value.ToString();

                    // The event is raised only when the id text is not empty and a handler is
                    // attached.
                    if ( !string.IsNullOrEmpty( docFolderID ) )
                    {
                        if ( GotoSelectFolder != null )
                        {
                            GotoSelectFolder( docFolderID, docFolderName );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );

        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A failure in InitControl stops the folder load and is reported here;
                // LoadDefaultFolder reports its own errors.
                this.ucCreateTime.InitControl();

                this.LoadDefaultFolder();
            }
            catch ( Exception ce )
            {
                Log.AddErrorLog( "CO_DocumentAndFolderSearch",
                    "InitUserControl",
                    "界面初始化控件 ",
                    ce.Message );

                MessageBox.Show( "界面初始化控件时报错:" + ce.Message,
                    "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error );
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加载默认文件夹数据
        /// </summary>
        private void LoadDefaultFolder()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The column aliases become the grid's headers, because dgView4 defines no columns
                // and generates them from the table.
                string[] selectItem = {"select id as 文件夹ID,name as 名称,createTime as 创建时间 from CORE_DocClass where Type=0 "};
                // The table name lets the result be looked up by name in the returned DataSet.
                string[] tableName = { "defaultFolder" };

                DataSet ds = DataBaseProxy.Report( selectItem , tableName );

                if ( ds != null )
                {
                    if ( ds.Tables["defaultFolder"] != null )
                    {
                        this.dgView4.DataSource = ds.Tables["defaultFolder"];
                    }
                }

                // Columns are resized even when nothing was bound.
                this.dgView4.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.DisplayedCells );
            }
            catch ( Exception e )
            {
                Log.AddErrorLog( "CO_DocumentAndFolderSearch" , "LoadDefaultFolder" , "加载文件夹数据时错误 " , e.Message );

                MessageBox.Show( "加载文件夹数据时错误 :" + e.Message , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
            finally
            {
                // This resets the cursor before InitUserControl's own finally does the same.
                this.Cursor = Cursors.Default;
            }



        }

        #endregion

        #region 界面布局

        /// <summary>
        /// Lays out a three-column table: the default folder pane takes 20 percent on the left, a
        /// 5-pixel gap follows, and the search pane takes the remaining 80 percent.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle descHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle descRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle folderHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle folderRowHeaderStyle = new DataGridViewCellStyle();
            this.tlpMain = new TableLayoutPanel();
            this.p2 = new Panel();
            this.dgDescView = new DataGridView();
            this.colDocFolder = new DataGridViewLinkColumn();
            this.groupBox1 = new RadGroupBox();
            this.txtFolderName = new RadTextBox();
            this.label7 = new RadLabel();
            this.btnSearch1 = new RadButton();
            this.label4 = new RadLabel();
            this.p4 = new Panel();
            this.dgView4 = new DataGridView();
            this.tsState = new ToolStrip();
            this.lblCMP = new ToolStripLabel();
            this.tspLoadSelectElement = new ToolStripLabel();
            this.paneCaptionEx2 = new PaneCaptionEx();
            this.ucCreateTime = new CO_SearchDateTimePickerEx();
            this.paneCaptionEx1 = new PaneCaptionEx();
            this.tlpMain.SuspendLayout();
            this.p2.SuspendLayout();
            ( (ISupportInitialize)this.dgDescView ).BeginInit();
            ( (ISupportInitialize)this.groupBox1 ).BeginInit();
            this.groupBox1.SuspendLayout();
            ( (ISupportInitialize)this.txtFolderName ).BeginInit();
            ( (ISupportInitialize)this.label7 ).BeginInit();
            ( (ISupportInitialize)this.btnSearch1 ).BeginInit();
            ( (ISupportInitialize)this.label4 ).BeginInit();
            this.p4.SuspendLayout();
            ( (ISupportInitialize)this.dgView4 ).BeginInit();
            this.tsState.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 20F ) );
            this.tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 5F ) );
            this.tlpMain.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 80F ) );
            this.tlpMain.Controls.Add( this.p2, 2, 0 );
            this.tlpMain.Controls.Add( this.p4, 0, 0 );
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point( 0, 0 );
            this.tlpMain.Margin = new Padding( 0 );
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tlpMain.Size = new Size( 1237, 478 );
            this.tlpMain.TabIndex = 0;
            // 
            // p2
            // 
            this.p2.Controls.Add( this.dgDescView );
            this.p2.Controls.Add( this.groupBox1 );
            this.p2.Controls.Add( this.paneCaptionEx2 );
            this.p2.Dock = DockStyle.Fill;
            this.p2.Location = new Point( 251, 0 );
            this.p2.Margin = new Padding( 0 );
            this.p2.Name = "p2";
            this.p2.Size = new Size( 986, 478 );
            this.p2.TabIndex = 24;
            // 
            // dgDescView
            // 
            this.dgDescView.AllowUserToAddRows = false;
            this.dgDescView.AllowUserToDeleteRows = false;
            this.dgDescView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgDescView.BackgroundColor = SystemColors.InactiveBorder;
            this.dgDescView.BorderStyle = BorderStyle.None;
            this.dgDescView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            descHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            descHeaderStyle.BackColor = Color.PaleTurquoise;
            descHeaderStyle.Font = new Font( "宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 134 ) ) );
            descHeaderStyle.ForeColor = SystemColors.WindowText;
            descHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            descHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            descHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgDescView.ColumnHeadersDefaultCellStyle = descHeaderStyle;
            this.dgDescView.ColumnHeadersHeight = 25;
            this.dgDescView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDescView.Columns.AddRange( new DataGridViewColumn[] { this.colDocFolder } );
            this.dgDescView.Location = new Point( 3, 90 );
            this.dgDescView.MultiSelect = false;
            this.dgDescView.Name = "dgDescView";
            this.dgDescView.ReadOnly = true;
            this.dgDescView.RightToLeft = RightToLeft.No;
            descRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            descRowHeaderStyle.BackColor = Color.LightPink;
            descRowHeaderStyle.Font = new Font( "宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 134 ) ) );
            descRowHeaderStyle.ForeColor = SystemColors.WindowText;
            descRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            descRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            descRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgDescView.RowHeadersDefaultCellStyle = descRowHeaderStyle;
            this.dgDescView.RowHeadersWidth = 10;
            this.dgDescView.RowTemplate.Height = 23;
            this.dgDescView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDescView.ShowCellToolTips = false;
            this.dgDescView.Size = new Size( 980, 385 );
            this.dgDescView.TabIndex = 22;
            this.dgDescView.CellClick += new DataGridViewCellEventHandler( this.dgDescView_CellClick );
            // 
            // colDocFolder
            // 
            this.colDocFolder.DataPropertyName = "name";
            this.colDocFolder.HeaderText = "文件夹";
            this.colDocFolder.Name = "colDocFolder";
            this.colDocFolder.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add( this.ucCreateTime );
            this.groupBox1.Controls.Add( this.txtFolderName );
            this.groupBox1.Controls.Add( this.label7 );
            this.groupBox1.Controls.Add( this.btnSearch1 );
            this.groupBox1.Controls.Add( this.label4 );
            this.groupBox1.HeaderText = "检索条件";
            this.groupBox1.Location = new Point( 3, 26 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.No;
            this.groupBox1.Size = new Size( 980, 60 );
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            this.groupBox1.ThemeName = "TelerikMetroTouch";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new Point( 91, 21 );
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.RightToLeft = RightToLeft.No;
            this.txtFolderName.Size = new Size( 201, 30 );
            this.txtFolderName.TabIndex = 9;
            this.txtFolderName.ThemeName = "TelerikMetroTouch";
            // 
            // label7
            // 
            this.label7.Location = new Point( 27, 25 );
            this.label7.Name = "label7";
            this.label7.RightToLeft = RightToLeft.No;
            this.label7.Size = new Size( 71, 23 );
            this.label7.TabIndex = 8;
            this.label7.Text = "文件夹名：";
            this.label7.ThemeName = "TelerikMetroTouch";
            // 
            // btnSearch1
            // 
            this.btnSearch1.Image = Properties.Resources.TJ_search;
            this.btnSearch1.Location = new Point( 738, 20 );
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.RightToLeft = RightToLeft.No;
            this.btnSearch1.Size = new Size( 71, 32 );
            this.btnSearch1.TabIndex = 6;
            this.btnSearch1.Text = "检索";
            this.btnSearch1.TextAlignment = ContentAlignment.MiddleRight;
            this.btnSearch1.ThemeName = "TelerikMetroTouch";
            this.btnSearch1.Click += new EventHandler( this.btnSearch1_Click );
            // 
            // label4
            // 
            this.label4.Location = new Point( 298, 25 );
            this.label4.Name = "label4";
            this.label4.RightToLeft = RightToLeft.No;
            this.label4.Size = new Size( 86, 23 );
            this.label4.TabIndex = 4;
            this.label4.Text = "创建时间：";
            this.label4.ThemeName = "TelerikMetroTouch";
            // 
            // ucCreateTime
            // 
            this.ucCreateTime.EndDateTime = new DateTime( 2013, 1, 14, 16, 16, 42, 1 );
            this.ucCreateTime.Location = new Point( 369, 19 );
            this.ucCreateTime.Name = "ucCreateTime";
            this.ucCreateTime.Size = new Size( 339, 35 );
            this.ucCreateTime.StartDateTime = new DateTime( 2013, 1, 14, 16, 16, 42, 1 );
            this.ucCreateTime.TabIndex = 7;
            // 
            // paneCaptionEx2
            // 
            this.paneCaptionEx2.ActiveGradientHighColor = Color.FromArgb( 134, 219, 97 );
            this.paneCaptionEx2.ActiveGradientLowColor = Color.FromArgb( 134, 219, 97 );
            this.paneCaptionEx2.Dock = DockStyle.Top;
            this.paneCaptionEx2.Font = new Font( "微软雅黑", 11F, FontStyle.Bold );
            this.paneCaptionEx2.InactiveGradientHighColor = Color.FromArgb( 74, 200, 111 );
            this.paneCaptionEx2.InactiveGradientLowColor = Color.FromArgb( 74, 200, 111 );
            this.paneCaptionEx2.Location = new Point( 0, 0 );
            this.paneCaptionEx2.Name = "paneCaptionEx2";
            this.paneCaptionEx2.Size = new Size( 986, 23 );
            this.paneCaptionEx2.TabIndex = 23;
            this.paneCaptionEx2.Text = "文件夹检索";
            // 
            // p4
            // 
            this.p4.Controls.Add( this.dgView4 );
            this.p4.Controls.Add( this.paneCaptionEx1 );
            this.p4.Dock = DockStyle.Fill;
            this.p4.Location = new Point( 0, 0 );
            this.p4.Margin = new Padding( 0 );
            this.p4.Name = "p4";
            this.p4.Size = new Size( 246, 478 );
            this.p4.TabIndex = 26;
            // 
            // dgView4
            // 
            this.dgView4.AllowUserToAddRows = false;
            this.dgView4.AllowUserToDeleteRows = false;
            this.dgView4.BackgroundColor = Color.White;
            this.dgView4.BorderStyle = BorderStyle.None;
            this.dgView4.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            folderHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            folderHeaderStyle.BackColor = Color.PaleTurquoise;
            folderHeaderStyle.Font = new Font( "宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 134 ) ) );
            folderHeaderStyle.ForeColor = SystemColors.WindowText;
            folderHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            folderHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            folderHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgView4.ColumnHeadersDefaultCellStyle = folderHeaderStyle;
            this.dgView4.ColumnHeadersHeight = 25;
            this.dgView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgView4.Dock = DockStyle.Fill;
            this.dgView4.Location = new Point( 0, 23 );
            this.dgView4.MultiSelect = false;
            this.dgView4.Name = "dgView4";
            this.dgView4.ReadOnly = true;
            folderRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            folderRowHeaderStyle.BackColor = Color.LightPink;
            folderRowHeaderStyle.Font = new Font( "宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 134 ) ) );
            folderRowHeaderStyle.ForeColor = SystemColors.WindowText;
            folderRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            folderRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            folderRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgView4.RowHeadersDefaultCellStyle = folderRowHeaderStyle;
            this.dgView4.RowHeadersWidth = 10;
            this.dgView4.RowTemplate.Height = 23;
            this.dgView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgView4.ShowCellToolTips = false;
            this.dgView4.Size = new Size( 246, 455 );
            this.dgView4.TabIndex = 21;
            // 
            // paneCaptionEx1
            // 
            this.paneCaptionEx1.ActiveGradientHighColor = Color.FromArgb( 134, 219, 97 );
            this.paneCaptionEx1.ActiveGradientLowColor = Color.FromArgb( 134, 219, 97 );
            this.paneCaptionEx1.Dock = DockStyle.Top;
            this.paneCaptionEx1.Font = new Font( "微软雅黑", 11F, FontStyle.Bold );
            this.paneCaptionEx1.InactiveGradientHighColor = Color.FromArgb( 74, 200, 111 );
            this.paneCaptionEx1.InactiveGradientLowColor = Color.FromArgb( 74, 200, 111 );
            this.paneCaptionEx1.Location = new Point( 0, 0 );
            this.paneCaptionEx1.Margin = new Padding( 0 );
            this.paneCaptionEx1.Name = "paneCaptionEx1";
            this.paneCaptionEx1.Size = new Size( 246, 23 );
            this.paneCaptionEx1.TabIndex = 22;
            this.paneCaptionEx1.Text = "默认文件夹";
            // 
            // tsState
            // 
            this.tsState.Dock = DockStyle.Bottom;
            this.tsState.GripStyle = ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange( new ToolStripItem[] { this.lblCMP, this.tspLoadSelectElement } );
            this.tsState.Location = new Point( 0, 478 );
            this.tsState.Name = "tsState";
            this.tsState.RightToLeft = RightToLeft.No;
            this.tsState.Size = new Size( 1237, 25 );
            this.tsState.TabIndex = 15;
            this.tsState.Text = "tsState";
            // 
            // lblCMP
            // 
            this.lblCMP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblCMP.Image = Properties.Resources.TJ_picture_16;
            this.lblCMP.ImageTransparentColor = Color.Magenta;
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Size = new Size( 488, 22 );
            this.lblCMP.Text = "文件夹报表";
            // 
            // tspLoadSelectElement
            // 
            this.tspLoadSelectElement.AutoSize = false;
            this.tspLoadSelectElement.Name = "tspLoadSelectElement";
            this.tspLoadSelectElement.Size = new Size( 450, 22 );
            this.tspLoadSelectElement.Visible = false;
            // 
            // CO_FolderAndDocReport
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 12F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add( this.tlpMain );
            this.Controls.Add( this.tsState );
            this.Margin = new Padding( 0 );
            this.Name = "CO_FolderAndDocReport";
            this.Size = new Size( 1237, 503 );
            this.tlpMain.ResumeLayout( false );
            this.p2.ResumeLayout( false );
            ( (ISupportInitialize)this.dgDescView ).EndInit();
            ( (ISupportInitialize)this.groupBox1 ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            ( (ISupportInitialize)this.txtFolderName ).EndInit();
            ( (ISupportInitialize)this.label7 ).EndInit();
            ( (ISupportInitialize)this.btnSearch1 ).EndInit();
            ( (ISupportInitialize)this.label4 ).EndInit();
            this.p4.ResumeLayout( false );
            ( (ISupportInitialize)this.dgView4 ).EndInit();
            this.tsState.ResumeLayout( false );
            this.tsState.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion
    }
}
