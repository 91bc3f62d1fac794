/*
 * Shows a report pane that queries class plan records into a read-only grid and lets the user
 * delete selected rows. The search handler picks a source table from the type dropdown, adds
 * filter clauses from the audit dropdown and the date picker, and binds the result of
 * DataBaseProxy.Report to the grid. The delete menu passes each selected row's first-column value
 * to ScheduleProxy.RemoveSchedule and drops the row only when that call returns true. Search and
 * InitUserControl both log failures and show them in a message box.
 */
namespace SeldeNor.Control.Report
{
    using SeldeNor.Control.Pane;
    using SeldeNor.Control.Search;
    using SeldeNor.OperateProxy.DataBase;
    using SeldeNor.OperateProxy.FolderAndDocument;
    using SeldeNor.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public class CO_DataPlan : BasePaneEx
    {
        private RadButton btnSearch;
        private RadDropDownList cboProcessType;
        private RadDropDownList cboType;
        private ContextMenuStrip cMnuLocalDoc;
        /// <summary>
        /// Column 0 holds the key passed to RemoveSchedule and is hidden after each search; column
        /// 1 supplies the name shown when a removal fails.
        /// </summary>
        private DataGridView dgView;
        private RadGroupBox groupBox1;
        private RadGroupBox groupBox5;
        private IContainer disposableContainer;
        private RadLabel label2;
        private RadLabel label3;
        private ToolStripLabel lblCMP;
        private RadLabel lblType;
        private ToolStripMenuItem mnuDelete;
        private ToolStripMenuItem mnuSelectAll;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator tsSLine2;
        private ToolStrip tsState;
        private System.ComponentModel.IContainer components;
        private CO_SearchDateTimePickerEx ucCreateTime;

        public CO_DataPlan()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the SQL in two parts: sql names the source, and where collects clauses that each
        /// end in "And ".
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sql = "";
            string where = "";
            try
            {
                sql = "";
                where = "";
                string type = this.cboType.Text;
                if (type != null)
                {
                    // The blank item reads CLASS_PLAN and the unarranged item reads
                    // CLASS_PLAN_UNARRANGED, both limited to STATE_FLAG=2. The arranged item reads
                    // CLASS_PLAN_ARRANGED with no state filter.
                    if (type == "")
                    {
                        string table = "CLASS_PLAN";
                        sql = "SELECT * FROM " + table + " ";
                        where = "STATE_FLAG=2 And ";
                    }
                    else if (type == "未安排")
                    {
                        sql = "SELECT * FROM CLASS_PLAN_UNARRANGED ";
                        where = "STATE_FLAG=2 And ";
                    }
                    else if (type == "已安排")
                    {
                        sql = "SELECT * FROM CLASS_PLAN_ARRANGED ";
                    }
                }
                // A blank audit choice adds nothing. "tempoary" and "auditing" filter on
                // AUDIT_FLAG 0 and 1, and "modifing" keeps rows whose MODIFY_TIME is not later
                // than now.
                string processType = this.cboProcessType.Text;
                if (processType != null)
                {
                    if (processType == "auditing")
                    {
                        where += "AUDIT_FLAG=1 And ";
                    }
                    else if (processType == "tempoary")
                    {
                        where += "AUDIT_FLAG=0 And ";
                    }
                    else if (processType == "modifing")
                    {
                        where = where + "MODIFY_TIME<='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' And ";
                    }
                }
                // The picker's clause on AUDIT_TIME is wrapped in parentheses so any OR inside it
                // stays grouped before the next And.
                string dateSql = this.ucCreateTime.GetDateTimeSearchSql("AUDIT_TIME", true);
                if (dateSql != "")
                {
                    where = where + "(" + dateSql + ") And ";
                }
                // Strips the final "And " (4 characters). For example, "STATE_FLAG=2 And
                // AUDIT_FLAG=1 And " becomes "STATE_FLAG=2 And AUDIT_FLAG=1 ".
                if (where != "")
                {
                    where = where.Substring(0, where.Length - 4);
                }
                this.Cursor = Cursors.WaitCursor;
                this.dgView.DataSource = null;
                // With the arranged type, a blank audit choice and no date clause, where stays
                // empty and the query has no WHERE keyword.
                if (!string.IsNullOrEmpty(where))
                {
                    this.dgView.DataSource = DataBaseProxy.Report(sql + " where " + where + " ORDER BY LOGINOUT_TIME Desc");
                }
                else
                {
                    this.dgView.DataSource = DataBaseProxy.Report(sql + " ORDER BY LOGINOUT_TIME Desc");
                }
                // Column indexes assume the result has at least two columns.
                if (this.dgView.DataSource != null)
                {
                    this.dgView.Columns[0].Visible = false;
                    this.dgView.Columns[1].Width = 700;
                    this.dgView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("教室计划统计", "btnSearch_Click", "数据搜索查询失败", exception.Message);
                MessageBox.Show("数据搜索查询失败。" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Restores the cursor whether or not the query threw.
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.disposableContainer != null))
            {
                this.disposableContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            RadListDataItem item = new RadListDataItem();
            RadListDataItem item2 = new RadListDataItem();
            RadListDataItem item3 = new RadListDataItem();
            RadListDataItem item4 = new RadListDataItem();
            RadListDataItem item5 = new RadListDataItem();
            RadListDataItem item6 = new RadListDataItem();
            RadListDataItem item7 = new RadListDataItem();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.btnSearch = new RadButton();
            this.groupBox1 = new RadGroupBox();
            this.cboProcessType = new RadDropDownList();
            this.cboType = new RadDropDownList();
            this.ucCreateTime = new CO_SearchDateTimePickerEx();
            this.label2 = new RadLabel();
            this.groupBox5 = new RadGroupBox();
            this.dgView = new DataGridView();
            this.cMnuLocalDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.lblType = new RadLabel();
            this.label3 = new RadLabel();
            this.tsState = new System.Windows.Forms.ToolStrip();
            this.lblCMP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProcessType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.cMnuLocalDoc.SuspendLayout();
            this.tsState.SuspendLayout();
            this.SuspendLayout();
            this.caption.Location = new System.Drawing.Point(0, 0);
            this.caption.Size = new System.Drawing.Size(1047, 23);
            this.caption.Text = "教室计划统计";
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            ((Telerik.WinControls.UI.RadButtonBase) this.btnSearch).Image = Properties.Resources.TJ_search;
            this.btnSearch.Location = new System.Drawing.Point(947, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(78, 32);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            ((Telerik.WinControls.UI.RadButtonBase) this.btnSearch).TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ((Telerik.WinControls.RadControl) this.btnSearch).ThemeName = "TelerikMetro";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            ((System.Windows.Forms.Control) this.groupBox1).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.cboProcessType);
            this.groupBox1.Controls.Add(this.cboType);
            this.groupBox1.Controls.Add(this.ucCreateTime);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.HeaderText = "查询条件";
            this.groupBox1.Location = new System.Drawing.Point(0, 31);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(1047, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            ((Telerik.WinControls.RadControl) this.groupBox1).ThemeName = "TelerikMetro";
            this.cboProcessType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboProcessType.Items.Add(item);
            item2.Text = "tempoary";
            this.cboProcessType.Items.Add(item2);
            item3.Text = "auditing";
            this.cboProcessType.Items.Add(item3);
            item4.Text = "modifing";
            this.cboProcessType.Items.Add(item4);
            this.cboProcessType.Location = new System.Drawing.Point(342, 21);
            this.cboProcessType.Name = "cboProcessType";
            this.cboProcessType.Size = new System.Drawing.Size(125, 30);
            this.cboProcessType.TabIndex = 6;
            ((Telerik.WinControls.RadControl) this.cboProcessType).ThemeName = "TelerikMetro";
            this.cboType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboType.Items.Add(item5);
            item6.Text = "未安排";
            this.cboType.Items.Add(item6);
            item7.Text = "已安排";
            this.cboType.Items.Add(item7);
            this.cboType.Location = new System.Drawing.Point(109, 21);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(138, 30);
            this.cboType.TabIndex = 0;
            ((Telerik.WinControls.RadControl) this.cboType).ThemeName = "TelerikMetro";
            this.ucCreateTime.EndDateTime = new System.DateTime(2013, 11, 18, 11, 21, 24, 529);
            this.ucCreateTime.Location = new System.Drawing.Point(589, 19);
            this.ucCreateTime.Name = "UCSearchDateTimePickerEx1";
            this.ucCreateTime.Size = new System.Drawing.Size(329, 35);
            this.ucCreateTime.StartDateTime = new System.DateTime(2013, 11, 18, 11, 21, 24, 529);
            this.ucCreateTime.TabIndex = 2;
            this.label2.Location = new System.Drawing.Point(484, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "账单创建时间";
            ((Telerik.WinControls.RadControl) this.label2).ThemeName = "TelerikMetro";
            ((System.Windows.Forms.Control) this.groupBox5).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox5.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox5.Controls.Add(this.dgView);
            this.groupBox5.GroupBoxStyle = RadGroupBoxStyle.Office;
            this.groupBox5.HeaderText = "";
            this.groupBox5.Location = new System.Drawing.Point(0, 94);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1047, 429);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            ((Telerik.WinControls.RadControl) this.groupBox5).ThemeName = "Breeze";
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = System.Drawing.Color.Gainsboro;
            style.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style.ForeColor = System.Drawing.SystemColors.WindowText;
            style.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgView.ColumnHeadersDefaultCellStyle = style;
            this.dgView.ColumnHeadersHeight = 25;
            this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgView.ContextMenuStrip = this.cMnuLocalDoc;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = System.Drawing.SystemColors.Window;
            style2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style2.ForeColor = System.Drawing.SystemColors.ControlText;
            style2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            style2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = style2;
            this.dgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgView.Location = new System.Drawing.Point(2, 18);
            this.dgView.Name = "dguDataList";
            this.dgView.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = System.Drawing.Color.LightPink;
            style3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style3.ForeColor = System.Drawing.SystemColors.WindowText;
            style3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            style3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dgView.RowHeadersDefaultCellStyle = style3;
            this.dgView.RowHeadersWidth = 10;
            this.dgView.RowTemplate.Height = 23;
            this.dgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgView.ShowCellToolTips = false;
            this.dgView.Size = new System.Drawing.Size(1043, 409);
            this.dgView.TabIndex = 14;
            this.cMnuLocalDoc.Font = new Font("微软雅黑", 10f);
            this.cMnuLocalDoc.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMnuLocalDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuDelete, this.tsSLine2, this.mnuSelectAll });
            this.cMnuLocalDoc.Name = "cMnuLocalDoc";
            this.cMnuLocalDoc.Size = new System.Drawing.Size(185, 84);
            this.mnuDelete.Image = Properties.Resources.TJ_Delete_doc;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDelete.Size = new System.Drawing.Size(184, 26);
            this.mnuDelete.Text = "&Delete";
            this.mnuDelete.ToolTipText = "删除文件";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            this.tsSLine2.Name = "tsSLine2";
            this.tsSLine2.Size = new System.Drawing.Size(181, 6);
            this.mnuSelectAll.Image = Properties.Resources.TJ_selectAll;
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            this.mnuSelectAll.Size = new System.Drawing.Size(184, 26);
            this.mnuSelectAll.Text = "全部选中(&A)";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            this.lblType.Location = new System.Drawing.Point(26, 25);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(86, 23);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "账单类型";
            ((Telerik.WinControls.RadControl) this.lblType).ThemeName = "TelerikMetro";
            this.label3.Location = new System.Drawing.Point(267, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "审核类型";
            ((Telerik.WinControls.RadControl) this.label3).ThemeName = "TelerikMetro";
            this.tsState.Dock = DockStyle.Bottom;
            this.tsState.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblCMP, this.toolStripLabel1 });
            this.tsState.Location = new System.Drawing.Point(0, 527);
            this.tsState.Name = "tsState";
            this.tsState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsState.Size = new System.Drawing.Size(1047, 25);
            this.tsState.TabIndex = 15;
            this.tsState.Text = "toolStrip1";
            this.lblCMP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblCMP.Image = Properties.Resources.TJ_picture_16;
            this.lblCMP.ImageTransparentColor = Color.Magenta;
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Size = new System.Drawing.Size(356, 22);
            this.lblCMP.Text = "本厅：";
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(236, 22);
            this.toolStripLabel1.Text = "SeldeNor";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.CaptionText = "教室计划统计";
            this.Controls.Add(this.tsState);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CO_DataPlan";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(1047, 552);
            base.Controls.SetChildIndex(this.caption, 0);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(this.groupBox5, 0);
            base.Controls.SetChildIndex(this.tsState, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProcessType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.cMnuLocalDoc.ResumeLayout(false);
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets up the date picker, with a wait cursor and the same log-and-show handling of errors
        /// as the search.
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.ucCreateTime.InitControl();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("教室计划统计", "InitUserControl", "初始化教室计划统计页面", exception.Message);
                MessageBox.Show("初始化教室计划统计页面失败。" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Does nothing when no row is selected, and nothing unless the user confirms with Yes.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (this.dgView.SelectedRows.Count <= 0)
            {
                return;
            }
            string prompt = "您确定删除选中的 ";
            int num = this.dgView.SelectedRows.Count;
            if (MessageBox.Show(prompt + num.ToString() + " 个教室安排？", "申请单删除确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Walks the selection from the last index down, because removing a row shrinks
            // SelectedRows; a forward loop would skip entries.
            for (int num2 = this.dgView.SelectedRows.Count - 1; num2 > -1; num2--)
            {
                // A false return keeps the row in the grid and reports it by its column 1 value.
                if (ScheduleProxy.RemoveSchedule(this.dgView.SelectedRows[num2].Cells[0].Value.ToString()))
                {
                    this.dgView.Rows.Remove(this.dgView.SelectedRows[num2]);
                }
                else
                {
                    MessageBox.Show("文档[" + this.dgView.SelectedRows[num2].Cells[1].Value.ToString() + "]正在处理不能删除。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Selects every row, so a following delete applies to the whole result.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            this.dgView.SelectAll();
        }
    }
}
