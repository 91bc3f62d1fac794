/*
 * Shows recent document history records in a grid inside a docked pane. InitUserControl builds a
 * tip string from the enmDocHistory mode, and LoadDocHistory passes that string to
 * LogProxy.GetDocLog. It then removes rows whose first column repeats and binds the table to
 * dgView. The mode is kept in m_DocHistory so the refresh button can run the same load again.
 * Clicking the path link column raises GotoSelectFolder with the parent ID cell and the current
 * version of the document named by the ID cell.
 */
using System;
using System.Windows.Forms;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.Log;
using SeldeNor.OperateProxy;

namespace SeldeNor.Control.Doc
{
    public class CO_DocHistory : SeldeNor.Control.Pane.BasePaneEx
    {
        /// <summary>
        /// Used only inside the tip string built by InitUserControl, so a new MaxCount value takes
        /// effect only on the next InitUserControl or refresh.
        /// </summary>
        int m_ShowNum = 200;
        /// <summary>
        /// Last mode given to InitUserControl; lblRefresh_LinkClicked reuses it to reload the same
        /// history.
        /// </summary>
        enmDocHistory m_DocHistory;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel txtCaption;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn objID;
        private System.Windows.Forms.DataGridViewTextBoxColumn objPID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewLinkColumn colFolderPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOptime;

        public CO_DocHistory()
        {
            InitializeComponent();
        }

        public event Folder_GotoSelectFolder GotoSelectFolder;
        /// <summary>
        /// Reads the selected row rather than e.RowIndex. Per the designer bindings, cell 0 is ID
        /// and cell 1 is BPropertyParent. GetDocumentProperty runs on every click in a row, but the
        /// event is raised only for column 3, the colFolderPath link column.
        /// </summary>
        private void dgView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool isOperation;
            if (dgView.SelectedRows.Count > 0)
            {
                string docID = dgView.SelectedRows[0].Cells[1].Value.ToString();
                DocumentProperty dp = DocumentProxy.GetDocumentProperty(dgView.SelectedRows[0].Cells[0].Value.ToString());
                isOperation = !string.IsNullOrEmpty(docID);
                if (e.ColumnIndex == 3)
                {   
                    if (GotoSelectFolder != null)
                        GotoSelectFolder(docID, dp.CurrentVerID);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added in the order ID, BPropertyParent, BName, BFolderPath, BOpTime.
        /// LoadDocHistory and dgView_CellClick address them by the indexes 0 to 4, so reordering
        /// them here changes which values those methods read.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dgView = new System.Windows.Forms.DataGridView();
            objID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            objPID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colFolderPath = new System.Windows.Forms.DataGridViewLinkColumn();
            colOptime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            txtCaption = new System.Windows.Forms.ToolStripLabel();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(dgView)).BeginInit();
            toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // caption
            // 
            caption.Size = new System.Drawing.Size(389, 5);
            caption.Text = "";
            // 
            // dgView
            // 
            dgView.AllowUserToAddRows = false;
            dgView.AllowUserToDeleteRows = false;
            dgView.BackgroundColor = System.Drawing.Color.White;
            dgView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgView.ColumnHeadersHeight = 25;
            dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            objID,
            objPID,
            colName,
            colFolderPath,
            colOptime});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgView.DefaultCellStyle = dataGridViewCellStyle2;
            dgView.Dock = System.Windows.Forms.DockStyle.Fill;
            dgView.GridColor = System.Drawing.SystemColors.ControlLight;
            dgView.Location = new System.Drawing.Point(1, 32);
            dgView.MultiSelect = false;
            dgView.Name = "dgView";
            dgView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightPink;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgView.RowHeadersWidth = 10;
            dgView.RowTemplate.Height = 23;
            dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgView.ShowCellToolTips = false;
            dgView.Size = new System.Drawing.Size(389, 395);
            dgView.TabIndex = 13;
            dgView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgView_CellClick);
            // 
            // objID
            // 
            objID.DataPropertyName = "ID";
            objID.HeaderText = "ID";
            objID.Name = "objID";
            objID.ReadOnly = true;
            objID.Visible = false;
            // 
            // objPID
            // 
            objPID.DataPropertyName = "BPropertyParent";
            objPID.HeaderText = "objPID";
            objPID.Name = "objPID";
            objPID.ReadOnly = true;
            objPID.Visible = false;
            // 
            // colName
            // 
            colName.DataPropertyName = "BName";
            colName.HeaderText = "名称";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.Width = 150;
            // 
            // colFolderPath
            // 
            colFolderPath.DataPropertyName = "BFolderPath";
            colFolderPath.HeaderText = "路径";
            colFolderPath.LinkColor = System.Drawing.SystemColors.Desktop;
            colFolderPath.Name = "colFolderPath";
            colFolderPath.ReadOnly = true;
            colFolderPath.Width = 150;
            // 
            // colOptime
            // 
            colOptime.DataPropertyName = "BOpTime";
            colOptime.HeaderText = "操作时间";
            colOptime.Name = "colOptime";
            colOptime.ReadOnly = true;
            colOptime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            colOptime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colOptime.Width = 150;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.White;
            toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            txtCaption,
            toolStripButton1});
            toolStrip1.Location = new System.Drawing.Point(1, 6);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(389, 26);
            toolStrip1.TabIndex = 14;
            toolStrip1.Text = "toolStrip1";
            // 
            // txtCaption
            // 
            txtCaption.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            txtCaption.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            txtCaption.Name = "txtCaption";
            txtCaption.Size = new System.Drawing.Size(107, 24);
            txtCaption.Text = "历史几钞";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = global::SeldeNor.Control.Properties.Resources.TJ_stock_refresh;
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 2);
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(24, 24);
            toolStripButton1.Text = "刷新";
            toolStripButton1.Click += new System.EventHandler(lblRefresh_LinkClicked);
            // 
            // CO_DocHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CaptionText = "";
            this.Controls.Add(toolStrip1);
            this.Controls.Add(dgView);
            this.Name = "CO_DocHistory";
            this.Size = new System.Drawing.Size(391, 428);
            this.Controls.SetChildIndex(dgView, 0);
            this.Controls.SetChildIndex(caption, 0);
            this.Controls.SetChildIndex(toolStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(dgView)).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// 初始化界面标题和展现记录的条数
        /// </summary>
        /// <param name="docHistory">用于区分初始化界面的</param>
        public void InitUserControl(Doc.enmDocHistory docHistory)
        {
            // If docHistory is neither eEdit nor eAdd, strTip stays empty and is still passed on
            // to LoadDocHistory.
            string strTip = "";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_DocHistory = docHistory;
                enmDocHistory enmDocHistory_Temp = docHistory;
                if (enmDocHistory_Temp == Doc.enmDocHistory.eEdit)
                {
                    strTip = "最近" + m_ShowNum.ToString() + "次文档编辑历史";
                }
                else if (enmDocHistory_Temp == Doc.enmDocHistory.eAdd)
                {
                    strTip = "最近" + m_ShowNum.ToString() + "次文档创建历史";
                }
                LoadDocHistory(strTip);
            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("界面", "初始化编辑历史", "CO_DocHistory", ex.Message);
                MessageBox.Show("工作区初始化错误：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // LoadDocHistory also restores the cursor in its own finally block, so the wait
                // cursor is cleared even when the load fails.
                this.Cursor = Cursors.Default;
            }            
        }
        private void lblRefresh_LinkClicked(object sender, EventArgs e)
        {
            InitUserControl(m_DocHistory);
        }
        /// <summary>
        /// 获取文档历史记录并显示到列表当中去
        /// </summary>
        /// <param name="strTip"></param>
        private void LoadDocHistory(string strTip)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                //从日志服务里面获取文档历史信息
                System.Data.DataTable dataTable = LogProxy.GetDocLog(strTip);
                //判断取出来的记录是否存在重复，重复的话删掉
                if (dataTable != null)
                {
                    // A table with zero or one row has nothing to compare, so the duplicate pass
                    // is skipped.
                    if (dataTable.Rows.Count > 1)
                    {
                        string text = "";
                        int num = 0;
                        int num2;
                        while (num < dataTable.Rows.Count)
                        {
                            text = dataTable.Rows[num][0].ToString();
                            // For rows whose first-column values are A, B, A, the pass at num 0
                            // removes index 2, leaving A, B. The earliest occurrence of each value
                            // is kept.
                            for (num2 = num + 1; num2 < dataTable.Rows.Count; num2++)
                            {
                                if (text == dataTable.Rows[num2][0].ToString())
                                {
                                    dataTable.Rows.Remove(dataTable.Rows[num2]);
                                    // Removing a row shifts the later rows down by one, so the
                                    // index steps back to examine the row that moved into the
                                    // removed slot.
                                    num2--;
                                    if (num > 0)
                                        num--;
                                }
                            }
                            num++;
                        }
                    }
                }
                // A null table is bound as well, which clears the grid.
                dgView.DataSource = dataTable;
                // Hides the ID and parent columns again after binding. The indexes assume the
                // designer columns stay ahead of any columns generated from the table.
                dgView.Columns[1].Visible = false;
                dgView.Columns[0].Visible = false;
                dgView.Columns[3].CellTemplate.Style.WrapMode = DataGridViewTriState.True;
                dgView.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells);
            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("界面", "获取系统登陆历史", "CO_DocHistory", ex.Message);
                MessageBox.Show("获取系统登陆历史错误：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public string CaptionText
        {
            get
            {
                return txtCaption.Text;
            }
            set
            {
                txtCaption.Text = value;
            }
        }
        public int MaxCount
        {
            get 
            {
                return m_ShowNum;
            }
            set 
            {
                m_ShowNum = value;
            }
        }
    }
}
