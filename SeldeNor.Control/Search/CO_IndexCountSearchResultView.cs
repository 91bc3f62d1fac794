/*
 * Shows search results in a grid and runs toolbar actions on the selected rows: open, delete,
 * email or export documents, show properties, write the grid to a comma-separated file, print, and
 * choose which columns show. Callers supply rows through DataSource, which hides the first two
 * columns. The code reads those two columns as a document ID (column 0) and a folder ID (column 1)
 * and looks documents and folders up through the proxies on each action. IndexTemplateFilter loads
 * the column-display template that the DataSource setter applies, so it should be set before the
 * data. UseSearchType turns the document buttons on only for document searches. The last grid row
 * is painted pink, and the row-count label leaves it out of the count.
 */
namespace SeldeNor.Control.Search
{
    using SeldeNor.Control.Doc;
    using SeldeNor.Control.MyDesktop;
    using SeldeNor.Control.Pane;
    using SeldeNor.Control.Print;
    using SeldeNor.Entity.FolderAndDocument;
    using SeldeNor.Entity.Template;
    using SeldeNor.OperateProxy;
    using SeldeNor.OperateProxy.FolderAndDocument;
    using SeldeNor.OperateProxy.Rau;
    using SeldeNor.OperateProxy.Template;
    using SeldeNor.Utility;
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class CO_IndexCountSearchResultView : BasePaneEx
    {
        private ToolStripSeparator btn4;
        private ToolStripButton btnDocDel;
        private ToolStripMenuItem btnDocEmail;
        private ToolStripButton btnDocOpen;
        private ToolStripButton btnDocOutput;
        private ToolStripButton btnDocPro;
        private ToolStripButton btnOutputExcel;
        private ToolStripButton btnPrint;
        private ToolStripButton btnSetSvIdxTemplate;
        private ContextMenuStrip dgViewMenu;
        protected DataGridView dgView;
        /// <summary>
        /// Set as a side effect of the SelectedDocument getter; btnDocOpen_Click reads it right
        /// after calling that getter.
        /// </summary>
        private DocumentProperty currentDocument;
        private enmSearchType searchType;
        private System.ComponentModel.IContainer container;
        private IndexTemplate indexTemplate;
        private ToolStripLabel lblDocOp;
        protected ToolStripLabel lblRowCount;
        private ToolStripMenuItem mnuSetSvIndexTemplate;
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Loaded from the proxy in the IndexTemplateFilter setter and applied to the columns each
        /// time DataSource is assigned.
        /// </summary>
        private SearchViewIndexTemplate searchViewTemplate;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip tsMain;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by OnGotoSelectDocumentFolder with the folder ID from column 1 of the first
        /// selected row.
        /// </summary>
        public event delegate_GotoSelectDocumentFolder GotoSelectDocumentFolder;

        public CO_IndexCountSearchResultView()
        {
            this.InitializeComponent();
        }

        private void btnDocDel_Click(object sender, EventArgs e)
        {
            if (dgView.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show("确定要删除选定的 " + dgView.SelectedRows.Count + " 个文档吗？", "删除文档", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Walks the selection from the highest index down, so removing a row from the grid
                // does not shift the entries still to be visited.
                int num = dgView.SelectedRows.Count - 1;
                while (num > -1)
                {
                    DocumentProperty documentProperty = DocumentProxy.GetDocumentProperty(dgView.SelectedRows[num].Cells[0].Value.ToString());
                    // The folder is looked up from column 1; DeleteDocument receives both the
                    // document and that folder.
                    FolderDocumentProperty docFolder = new FolderDocumentProperty(FolderProxy.GetFolderProperty(dgView.SelectedRows[num].Cells[1].Value.ToString()));
                    // Rows whose document ID no longer resolves are skipped without a message and
                    // stay in the grid.
                    if (documentProperty != null)
                    {
                        ReturnMessage message = FolderDocumentProxy.DeleteDocument(documentProperty, docFolder);
                        // A failed delete leaves its row in place and shows the server message;
                        // the loop then goes on with the remaining rows.
                        if (message.ReturnResult)
                        {
                            dgView.Rows.Remove(dgView.SelectedRows[num]);
                        }
                        else
                        {
                            MessageBox.Show(message.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    num--;
                }
            }
        }

        private void btnDocEmail_Click(object sender, EventArgs e)
        {
            if (dgView.SelectedRows.Count != 0)
            {
                if (MessageBox.Show("附加文档少于8M时才能发送邮件，超过8M请使用CD-ROM。是否继续？", "邮件", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                DocumentPropertyList list = new DocumentPropertyList(dgView.SelectedRows.Count);
                // Every selected row's document is fetched by its column-0 ID and added to one
                // list, so a single email carries all the selected documents.
                for (int j = dgView.SelectedRows.Count - 1; j > -1; j--)
                {
                    DocumentProperty documentProperty = DocumentProxy.GetDocumentProperty(dgView.SelectedRows[j].Cells[0].Value.ToString());
                    list.AddDocument(documentProperty);
                }
                DocumentHelper.SendEmail(list);
                this.Cursor = Cursors.Default;
            }
        }

        private void btnDocOpen_Click(object sender, EventArgs e)
        {
            // Reading SelectedDocument queries the proxy and refreshes currentDocument, so the
            // field used below belongs to the current first selected row.
            if (this.SelectedDocument == null)
            {
                MessageBox.Show("请选择文档字段的内容。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DocumentHelper.OpenDocument(this.currentDocument);
            }
        }

        private void btnDocOutput_Click(object sender, EventArgs e)
        {
            if (dgView.SelectedRows.Count > 0)
            {
                FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
                // Export also needs the static flag CO_OftenLookListView.filestr to be true;
                // otherwise the chosen folder is ignored and nothing is written.
                if (helper.ShowDialog(this) == DialogResult.OK && CO_OftenLookListView.filestr)
                {
                    // The trailing backslash makes OutputDocument receive a directory path ending
                    // in a separator.
                    string folderStr = helper.DirectoryPath + @"\";
                    for (int i = 0; i < dgView.SelectedRows.Count; i++)
                    {
                        DocumentProperty docInfo = DocumentProxy.GetDocumentProperty(dgView.SelectedRows[i].Cells[0].Value.ToString());
                        if (docInfo != null)
                        {
                            ReturnMessage message = DocumentHelper.OutputDocument(docInfo, folderStr);
                            // A failed document shows its message, and the loop goes on with the
                            // next selected row.
                            if (!message.ReturnResult)
                            {
                                MessageBox.Show(message.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
        }

        private void btnDocPro_Click(object sender, EventArgs e)
        {
            if (this.SelectedDocument == null)
            {
                MessageBox.Show("请选择文档字段的内容。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // SelectedDocument queries the proxy again here, so the dialog gets a freshly
                // loaded property object.
                FRM_DocProperty property = new FRM_DocProperty(this.SelectedDocument);
                property.ShowDialog();
                property.Dispose();
                property = null;
            }
        }

        private void btnOutputExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Taken before the dialog opens; with an empty grid the user can still pick a
                // file, but nothing is written to it.
                bool flag = this.dgView.RowCount >= 1;
                // Writing is gated by this registration check; when it fails, AU.ErrorMsg is shown
                // instead.
                if (AU.AddOutExcelCheckSystemRegister())
                {
                    this.saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
                    if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = this.saveFileDialog.FileName;
                        this.saveFileDialog.Title = "导出结果集";
                        this.saveFileDialog.DefaultExt = "xls";
                        this.Cursor = Cursors.WaitCursor;
                        if (flag)
                        {
                            StringBuilder builder = new StringBuilder();
                            // Every column goes out in collection order, hidden ID columns
                            // included, whatever DisplayIndex or Visible the template set; each
                            // header ends with a comma, so columns A and B give the line "A,B,".
                            for (int i = 0; i < this.dgView.Columns.Count; i++)
                            {
                                builder.Append(this.dgView.Columns[i].HeaderText + ",");
                            }
                            builder.Append("\r\n");
                            foreach (DataGridViewRow row in this.dgView.Rows)
                            {
                                for (int j = 0; j < row.Cells.Count; j++)
                                {
                                    // Each cell value passes through
                                    // CO_FolderDocListView.CsvField, and each field gets a
                                    // trailing comma, like the header line.
                                    builder.Append(CO_FolderDocListView.CsvField(row.Cells[j].Value.ToString()) + ",");
                                }
                                builder.Append("\r\n");
                            }
                            // Overwrites any existing file and uses the system default ANSI code
                            // page, not UTF-8.
                            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.Default))
                            {
                                writer.Write(builder.ToString());
                                writer.Flush();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(AU.ErrorMsg, "输入验证码", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("结果集的Excel导出", "Excel导出结果集.btnOutputExcel_Click", "使用系统文件对话框操作表格失败。", exception.Message);
                MessageBox.Show("使用系统文件对话框操作表格失败。" + exception.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every path, including early exits and exceptions, so the wait cursor
                // never sticks.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            SystemPrint print = new SystemPrint();
            print.CenterOnPage = true;
            print.TitleText = "检索结果";
            // Prints the grid as it stands, centred, with a fixed title.
            print.PrintDocumentList(this.dgView);
            print = null;
        }

        private void btnSetSvIdxTemplate_Click(object sender, EventArgs e)
        {
            this.ShowSetSvIndexTemplate();
        }

        protected void dgView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Only the last row gets the pink background; this runs on every repaint, so the
            // colour returns after rows are re-bound.
            if (e.RowIndex == (this.dgView.RowCount - 1))
            {
                DataGridViewRow dataGridViewRow = this.dgView.Rows[e.RowIndex];
                try
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.container != null))
            {
                this.container.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also wires the context-menu item to the same handler as the toolbar template button, so
        /// both open the same settings dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.dgView = new DataGridView();
            this.tsMain = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.lblDocOp = new ToolStripLabel();
            this.btnDocOpen = new ToolStripButton();
            this.btnDocDel = new ToolStripButton();
            this.btnDocEmail = new ToolStripMenuItem();
            this.btnDocOutput = new ToolStripButton();
            this.btn4 = new ToolStripSeparator();
            this.btnDocPro = new ToolStripButton();
            this.btnSetSvIdxTemplate = new ToolStripButton();
            this.btnOutputExcel = new ToolStripButton();
            this.btnPrint = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.lblRowCount = new ToolStripLabel();
            this.saveFileDialog = new SaveFileDialog();
            this.dgViewMenu = new ContextMenuStrip(this.components);
            this.mnuSetSvIndexTemplate = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)this.dgView).BeginInit();
            this.tsMain.SuspendLayout();
            this.dgViewMenu.SuspendLayout();
            base.SuspendLayout();
            this.caption.Size = new System.Drawing.Size(880, 23);
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.White;
            this.dgView.BorderStyle = BorderStyle.None;
            this.dgView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = System.Drawing.Color.PaleTurquoise;
            style2.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            style2.ForeColor = System.Drawing.Color.Black;
            style2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style2.SelectionForeColor = System.Drawing.Color.Black;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgView.ColumnHeadersDefaultCellStyle = style2;
            this.dgView.ColumnHeadersHeight = 0x19;
            this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgView.ContextMenuStrip = this.dgViewMenu;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = defaultCellStyle;
            this.dgView.Dock = DockStyle.Fill;
            this.dgView.Location = new System.Drawing.Point(1, 0x33);
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = System.Drawing.Color.LightPink;
            style3.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            style3.ForeColor = System.Drawing.SystemColors.WindowText;
            style3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dgView.RowHeadersDefaultCellStyle = style3;
            this.dgView.RowHeadersWidth = 10;
            this.dgView.RowTemplate.Height = 0x17;
            this.dgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgView.ShowCellToolTips = false;
            this.dgView.Size = new System.Drawing.Size(880, 0x1b1);
            this.dgView.TabIndex = 11;
            this.dgView.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgView_RowPrePaint);
            this.tsMain.BackColor = System.Drawing.Color.White;
            this.tsMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
            this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.btnSetSvIdxTemplate, this.btnOutputExcel, this.btnPrint, this.toolStripSeparator1, this.lblDocOp, this.btnDocOpen, this.btnDocDel, this.btnDocEmail, this.btnDocOutput, this.btn4, this.btnDocPro, this.lblRowCount });
            this.tsMain.Location = new System.Drawing.Point(1, 0x18);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(880, 0x1b);
            this.tsMain.TabIndex = 14;
            this.tsMain.Text = "toolStrip1";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 0x1b);
            this.lblDocOp.Font = new System.Drawing.Font("Times New Roman", 10f, System.Drawing.FontStyle.Bold);
            this.lblDocOp.Name = "lblDocOp";
            this.lblDocOp.Size = new System.Drawing.Size(0x29, 0x18);
            this.lblDocOp.Text = "文档：";
            this.btnDocOpen.Image = Properties.Resources.TJ_check;
            this.btnDocOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocOpen.Name = "btnDocOpen";
            this.btnDocOpen.Size = new System.Drawing.Size(0x3d, 0x18);
            this.btnDocOpen.Text = "打开";
            this.btnDocOpen.ToolTipText = "打开选定的文档";
            this.btnDocOpen.Click += new EventHandler(this.btnDocOpen_Click);
            this.btnDocDel.Image = Properties.Resources.TJ_Delete_doc;
            this.btnDocDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocDel.Name = "btnDocDel";
            this.btnDocDel.Size = new System.Drawing.Size(0x3d, 0x18);
            this.btnDocDel.Text = "删除";
            this.btnDocDel.Click += new EventHandler(this.btnDocDel_Click);
            this.btnDocEmail.Image = Properties.Resources.TJ_new_email;
            this.btnDocEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocEmail.Name = "btnDocEmail";
            this.btnDocEmail.Size = new System.Drawing.Size(0x45, 0x1b);
            this.btnDocEmail.Text = "发E-mail";
            this.btnDocEmail.Click += new EventHandler(this.btnDocEmail_Click);
            this.btnDocOutput.Image = Properties.Resources.TJ_Output;
            this.btnDocOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocOutput.Name = "btnDocOutput";
            this.btnDocOutput.Size = new System.Drawing.Size(0x3d, 0x18);
            this.btnDocOutput.Text = "导出...";
            this.btnDocOutput.ToolTipText = "选定的文档导出到指定文件夹";
            this.btnDocOutput.Click += new EventHandler(this.btnDocOutput_Click);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(6, 0x1b);
            this.btnDocPro.Image = Properties.Resources.TJ_TOP51;
            this.btnDocPro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocPro.Name = "btnDocPro";
            this.btnDocPro.Size = new System.Drawing.Size(0x3d, 0x18);
            this.btnDocPro.Text = "属性...";
            this.btnDocPro.Click += new EventHandler(this.btnDocPro_Click);
            this.btnSetSvIdxTemplate.Image = Properties.Resources.TJ_options;
            this.btnSetSvIdxTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetSvIdxTemplate.Name = "btnSetSvIdxTemplate";
            this.btnSetSvIdxTemplate.Size = new System.Drawing.Size(0x4b, 0x18);
            this.btnSetSvIdxTemplate.Text = "设置显示项";
            this.btnSetSvIdxTemplate.ToolTipText = "设置当前索引模板的显示项";
            this.btnSetSvIdxTemplate.Click += new EventHandler(this.btnSetSvIdxTemplate_Click);
            this.btnOutputExcel.Image = Properties.Resources.TJ_Excel;
            this.btnOutputExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOutputExcel.Name = "btnOutputExcel";
            this.btnOutputExcel.Size = new System.Drawing.Size(0x5f, 0x18);
            this.btnOutputExcel.Text = "导出Excel...";
            this.btnOutputExcel.ToolTipText = "导出Excel文档";
            this.btnOutputExcel.Click += new EventHandler(this.btnOutputExcel_Click);
            this.btnPrint.Image = Properties.Resources.TJ_printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(0x3d, 0x18);
            this.btnPrint.Text = "打印";
            this.btnPrint.ToolTipText = "打印当前结果集列表";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.toolStripLabel1.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0x29, 0x18);
            this.toolStripLabel1.Text = "论文:";
            this.lblRowCount.Alignment = ToolStripItemAlignment.Right;
            this.lblRowCount.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.lblRowCount.ForeColor = System.Drawing.Color.Red;
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(0x63, 0x18);
            this.lblRowCount.Text = "检索结果：";
            this.dgViewMenu.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.dgViewMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dgViewMenu.Items.AddRange(new ToolStripItem[] { this.mnuSetSvIndexTemplate });
            this.dgViewMenu.Name = "dgViewMenu";
            this.dgViewMenu.Size = new System.Drawing.Size(0xa2, 30);
            this.mnuSetSvIndexTemplate.Image = Properties.Resources.TJ_options;
            this.mnuSetSvIndexTemplate.Name = "mnuSetSvIndexTemplate";
            this.mnuSetSvIndexTemplate.Size = new System.Drawing.Size(161, 0x1a);
            this.mnuSetSvIndexTemplate.Text = "设置显示项模板";
            this.mnuSetSvIndexTemplate.Click += new EventHandler(this.btnSetSvIdxTemplate_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgView);
            this.Controls.Add(this.tsMain);
            this.Name = "CO_IndexCountSearchResultView";
            this.Size = new System.Drawing.Size(0x372, 0x1e5);
            this.Controls.SetChildIndex(this.dgView, 0);
            this.Controls.SetChildIndex(this.caption, 0);
            this.Controls.SetChildIndex(this.tsMain, 0);
            ((System.ComponentModel.ISupportInitialize)this.dgView).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.dgViewMenu.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Resets the count label and disables both template commands; the IndexTemplateFilter
        /// setter turns them back on once a template is given.
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.lblRowCount.Text = "记录数：";
                this.mnuSetSvIndexTemplate.Enabled = false;
                this.btnSetSvIdxTemplate.Enabled = false;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("载入结果集样式", "CO_IndexCountSearchResultView.InitUserControl", "", exception.Message);
                MessageBox.Show("发生错误：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.LightSkyBlue;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.AliceBlue;
        }

        /// <summary>
        /// Matches grid columns to template fields by column Name and FieldName, then sets each
        /// match's visibility and position; a null template leaves the columns unchanged.
        /// </summary>
        private void ApplySearchViewTemplate(SearchViewIndexTemplate template)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (template != null)
                {
                    for (int i = 0; i < this.dgView.Columns.Count; i++)
                    {
                        for (int j = 0; j < template.AllSearchViewField.Count; j++)
                        {
                            if (this.dgView.Columns[i].Name == template.AllSearchViewField[j].FieldName)
                            {
                                this.dgView.Columns[i].Visible = template.AllSearchViewField[j].IsView;
                                // The offset of 2 keeps display positions 0 and 1 for the hidden
                                // ID columns, so FieldViewIndex 0 becomes DisplayIndex 2; an index
                                // past the column count throws and is reported by the catch below.
                                this.dgView.Columns[i].DisplayIndex = template.AllSearchViewField[j].FieldViewIndex + 2;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GeneralFunction.DisplayError("操作结果集显示模板失败，请确认字段配置", exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OnGotoSelectDocumentFolder(object sender, EventArgs e)
        {
            if (dgView.SelectedRows.Count > 0)
            {
                // Passes only the first selected row's folder ID, even when several rows are
                // selected.
                this.GotoSelectDocumentFolder?.Invoke(dgView.SelectedRows[0].Cells[1].Value.ToString());
            }
        }

        public void ShowSetSvIndexTemplate()
        {
            if (this.indexTemplate == null)
            {
                MessageBox.Show("使用结果集显示模板前先配置字段索引模板。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The dialog edits the display template for the current index template's ID.
                FRM_IndexFieldsSvSetting setting = new FRM_IndexFieldsSvSetting(this.indexTemplate.ID);
                setting.ShowDialog();
                // The result is applied to the grid at once but not stored in searchViewTemplate,
                // so the next DataSource assignment applies the template loaded by
                // IndexTemplateFilter.
                this.ApplySearchViewTemplate(setting.SettedSvIdxTemplate);
                setting.Dispose();
            }
        }

        public System.Data.DataTable DataSource
        {
            get
            {
                System.Data.DataTable dataSource = null;
                if (this.dgView.DataSource != null)
                {
                    // The cast throws if the grid was bound to anything other than a DataTable.
                    dataSource = (System.Data.DataTable)this.dgView.DataSource;
                }
                return dataSource;
            }
            set
            {
                bool flag = value != null;
                this.dgView.DataSource = value;
                if (flag)
                {
                    // Hiding columns 0 and 1 requires any non-null table to have at least two
                    // columns.
                    this.dgView.Columns[0].Visible = false;
                    this.dgView.Columns[1].Visible = false;
                }
                // The template is applied after binding because binding creates the columns it
                // matches by name.
                this.ApplySearchViewTemplate(this.searchViewTemplate);
                this.dgView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                bool flag2 = this.dgView.RowCount >= 1;
                if (!flag)
                {
                    this.lblRowCount.Text = "记录数：";
                }
                else if (flag2)
                {
                    // One row is taken off the table's count, so a table of 11 rows shows
                    // "记录数：10行"; a non-null but empty table leaves the previous label text.
                    this.lblRowCount.Text = "记录数：" + ((value.Rows.Count - 1)).ToString() + "行";
                }
            }
        }

        public IndexTemplate IndexTemplateFilter
        {
            get
            {
                return this.indexTemplate;
            }
            set
            {
                this.indexTemplate = value;
                if (value == null)
                {
                    this.btnSetSvIdxTemplate.Enabled = false;
                    this.mnuSetSvIndexTemplate.Enabled = false;
                    this.searchViewTemplate = null;
                }
                else
                {
                    this.btnSetSvIdxTemplate.Enabled = true;
                    this.mnuSetSvIndexTemplate.Enabled = true;
                    // The template is only loaded here; it reaches the grid on the next DataSource
                    // assignment, so this property should be set before the data.
                    this.searchViewTemplate = SearchViewTemplateProxy.GetSvTemplateInfo(this.indexTemplate.ID);
                }
            }
        }

        public DocumentProperty SelectedDocument
        {
            get
            {
                DocumentProperty documentProperty = null;
                if (dgView.SelectedRows.Count > 0)
                {
                    // Each read queries the proxy for the first selected row's column-0 ID and
                    // stores the result in currentDocument; with no selection it returns null and
                    // leaves the field unchanged.
                    currentDocument = DocumentProxy.GetDocumentProperty(dgView.SelectedRows[0].Cells[0].Value.ToString());
                    documentProperty = this.currentDocument;
                }
                return documentProperty;
            }
        }

        public enmSearchType UseSearchType
        {
            get
            {
                return this.searchType;
            }
            set
            {
                this.searchType = value;
                // Only Document enables the five document actions; any other search type disables
                // them all.
                bool flag = this.searchType == enmSearchType.Document;
                this.btnDocOpen.Enabled = flag;
                this.btnDocOutput.Enabled = flag;
                this.btnDocPro.Enabled = flag;
                this.btnDocDel.Enabled = flag;
                this.btnDocEmail.Enabled = flag;
            }
        }

        /// <summary>
        /// Receives the folder ID string taken from column 1 of the grid.
        /// </summary>
        public delegate void delegate_GotoSelectDocumentFolder(string folderId);
    }
}
