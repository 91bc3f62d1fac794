/*
 * Edits the table that maps a file suffix to the program used to open it. The grid is filled from
 * DocumentSettings.FileOpenExes when a host calls InitUserControl, and the Cancel button reloads
 * it the same way. SaveSettings clears that dictionary, rebuilds it from the grid rows and
 * persists it. The isModified flag is shared by the handlers: edits set it, only a reload clears
 * it, and saving does nothing while it is false.
 */
using SeldeNor.Control;
using SeldeNor.Office.Properties;
using SeldeNor.Utility;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.AppSetings
{
    public class CO_OpenFileSetting : UserControl, SeldeNor.Entity.InterfacLoadData
    {
        /// <summary>
        /// Set by any cell click, edit end or row removal and cleared only by LoadSettings;
        /// SaveSettings is skipped while it is false.
        /// </summary>
        private bool isModified;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnSave;
        private ContextMenuStrip cMnuLocalDoc;
        private DataGridViewTextBoxColumn colFileType;
        private DataGridViewLinkColumn colOpenExePath;
        private DataGridView dgSettings;
        private IContainer disposableComponents;
        private ToolStripMenuItem mnuRemove;
        private OpenFileDialog openExeDialog;
        private IContainer components;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;
        /// <summary>
        /// Backing delegate for ValueModified, which passes subscribers through eModified to it;
        /// only CellEndEdit invokes it.
        /// </summary>
        private CO_OpenFileSetting_Modified modifiedHandler;

        private event CO_OpenFileSetting_Modified eModified
        {
            add { this.modifiedHandler += value; }
            remove { this.modifiedHandler -= value; }
        }

        public event CO_OpenFileSetting_Modified ValueModified
        {
            add { this.eModified += value; }
            remove { this.eModified -= value; }
        }

        public CO_OpenFileSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Throws away unsaved grid edits by reloading from DocumentSettings, which also resets
        /// isModified.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.LoadSettings();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
        }

        /// <summary>
        /// Wired to CellClick, so any click marks the grid modified. A click in the last column
        /// (the program path) opens the exe picker and writes the chosen file into CurrentCell;
        /// that assignment does not raise ValueModified.
        /// </summary>
        private void dgSettings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.isModified = true;
            if (e.ColumnIndex == (this.dgSettings.Columns.Count - 1))
            {
                bool flag = this.openExeDialog.ShowDialog() == DialogResult.OK;
                if (flag)
                {
                    this.dgSettings.CurrentCell.Value = this.openExeDialog.FileName;
                }
            }
        }

        private void dgSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.isModified = true;
            bool flag = this.modifiedHandler != null;
            if (flag)
            {
                this.modifiedHandler();
            }
        }

        /// <summary>
        /// Fills the grid's new-row placeholder with "." and an empty path, so a new suffix starts
        /// with a dot; it runs once per Rows.Add in LoadSettings too.
        /// </summary>
        private void dgSettings_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.dgSettings.Rows[this.dgSettings.NewRowIndex].Cells[0].Value = ".";
            this.dgSettings.Rows[this.dgSettings.NewRowIndex].Cells[1].Value = "";
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && (this.disposableComponents != null);
            if (flag)
            {
                this.disposableComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.components = new Container();
            this.openExeDialog = new OpenFileDialog();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.cMnuLocalDoc = new ContextMenuStrip(this.components);
            this.mnuRemove = new ToolStripMenuItem();
            this.dgSettings = new DataGridView();
            this.colFileType = new DataGridViewTextBoxColumn();
            this.colOpenExePath = new DataGridViewLinkColumn();
            ((ISupportInitialize) this.btnCancel).BeginInit();
            ((ISupportInitialize) this.btnSave).BeginInit();
            this.cMnuLocalDoc.SuspendLayout();
            ((ISupportInitialize) this.dgSettings).BeginInit();
            base.SuspendLayout();
            this.openExeDialog.Filter = "执行Exe|*.exe";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Resources.TJ_close;
            this.btnCancel.Location = new Point(0x2f9, 0x1d9);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x52, 0x26);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "关闭";
            this.btnCancel.TextAlignment = ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl) this.btnCancel).ThemeName = "TelerikMetroTouch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Image = Resources.TJ_save;
            this.btnSave.Location = new Point(0x27d, 0x1d9);
            this.btnSave.Margin = new Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x52, 0x26);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlignment = ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl) this.btnSave).ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.cMnuLocalDoc.Font = new Font("宋体", 10f);
            this.cMnuLocalDoc.ImageScalingSize = new Size(20, 20);
            this.cMnuLocalDoc.Items.AddRange(new ToolStripItem[] { this.mnuRemove });
            this.cMnuLocalDoc.Name = "cMnuLocalDoc";
            this.cMnuLocalDoc.Size = new Size(0xa4, 30);
            this.mnuRemove.Image = Resources.TJ_Delete_doc;
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.ShortcutKeys = Keys.Delete;
            this.mnuRemove.Size = new Size(0xa3, 0x1a);
            this.mnuRemove.Text = "移除执行程序";
            this.mnuRemove.Click += new EventHandler(this.mnuRemove_Click);
            this.dgSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.ActiveBorder;
            style.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = Color.Black;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgSettings.ColumnHeadersDefaultCellStyle = style;
            this.dgSettings.ColumnHeadersHeight = 30;
            this.dgSettings.Columns.AddRange(new DataGridViewColumn[] { this.colFileType, this.colOpenExePath });
            this.dgSettings.ContextMenuStrip = this.cMnuLocalDoc;
            this.dgSettings.Location = new Point(0x20, 20);
            this.dgSettings.Margin = new Padding(4);
            this.dgSettings.Name = "dgSettings";
            this.dgSettings.RowHeadersWidth = 20;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.GradientActiveCaption;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgSettings.DefaultCellStyle = style2;
            this.dgSettings.RowTemplate.Height = 0x17;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.LightPink;
            style3.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.GradientActiveCaption;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dgSettings.RowHeadersDefaultCellStyle = style3;
            this.dgSettings.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgSettings.Size = new Size(0x321, 0x1a7);
            this.dgSettings.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgSettings.BackgroundColor = SystemColors.Window;
            this.dgSettings.TabIndex = 0;
            this.dgSettings.MultiSelect = false;
            this.dgSettings.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgSettings_RowsAdded);
            this.dgSettings.CellClick += new DataGridViewCellEventHandler(this.dgSettings_CellContentClick);
            this.dgSettings.CellEndEdit += new DataGridViewCellEventHandler(this.dgSettings_CellEndEdit);
            style4.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            style4.ForeColor = Color.Black;
            this.colFileType.DefaultCellStyle = style4;
            this.colFileType.HeaderText = "文件后缀";
            this.colFileType.Name = "colFileType";
            this.colOpenExePath.HeaderText = "打开方式(可使用%1%表示文件路径，后带参数)";
            this.colOpenExePath.LinkColor = Color.Black;
            this.colOpenExePath.MinimumWidth = 200;
            this.colOpenExePath.Name = "colOpenExePath";
            this.colOpenExePath.Resizable = DataGridViewTriState.True;
            this.colOpenExePath.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colOpenExePath.Width = 800;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Margin = new Padding(4);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.dgSettings);
            base.Name = "CO_OpenFileSetting";
            base.Size = new Size(0x369, 0x20a);
            ((ISupportInitialize) this.btnCancel).EndInit();
            ((ISupportInitialize) this.btnSave).EndInit();
            this.cMnuLocalDoc.ResumeLayout(false);
            ((ISupportInitialize) this.dgSettings).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Entry point for showing the control; a load failure is logged and shown, and the cursor
        /// is restored either way.
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.LoadSettings();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("CO_OpenFileSetting", "InitUserControl", "", exception.Message);
                MessageBox.Show("发生错误!" + exception.Message, "CO_YoungGun", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one row per dictionary entry, in enumeration order, with the key in column 0 and
        /// the value in column 1. A null value makes ToString throw, and InitUserControl catches
        /// that.
        /// </summary>
        private void LoadSettings()
        {
            this.dgSettings.Rows.Clear();
            IDictionaryEnumerator enumerator = DocumentSettings.FileOpenExes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DictionaryEntry current = (DictionaryEntry) enumerator.Current;
                    DataGridViewRow dataGridViewRow = new DataGridViewRow();
                    dataGridViewRow.CreateCells(this.dgSettings);
                    dataGridViewRow.Cells[0].Value = current.Key.ToString();
                    dataGridViewRow.Cells[1].Value = current.Value.ToString();
                    this.dgSettings.Rows.Add(dataGridViewRow);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.isModified = false;
        }

        /// <summary>
        /// MultiSelect is off, so SelectedCells[0] is the one selected cell. On the placeholder row
        /// the prompt shows "." and nothing is removed, but isModified is still set.
        /// </summary>
        private void mnuRemove_Click(object sender, EventArgs e)
        {
            if (this.dgSettings.SelectedCells.Count > 0)
            {
                bool flag = MessageBox.Show("确认要清除" + this.dgSettings.SelectedCells[0].OwningRow.Cells[0].Value.ToString() + "吗?清除后将无法恢复!", "移除执行程序", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (flag)
                {
                    if (!this.dgSettings.SelectedCells[0].OwningRow.IsNewRow) this.dgSettings.Rows.Remove(this.dgSettings.SelectedCells[0].OwningRow);
                    this.isModified = true;
                }
            }
            else
            {
                MessageBox.Show("请先选择要清除的项!", "移移程序");
            }
        }

        /// <summary>
        /// Runs only when Modified is true. A failure partway leaves the dictionary partly rebuilt,
        /// and ReLoadSettings is called before the error message returns.
        /// </summary>
        public void SaveSettings()
        {
            if (this.Modified)
            {
                try
                {
                    DocumentSettings.FileOpenExes.Clear();
                    // Count - 1 skips the trailing new-row placeholder. A row whose suffix cell is
                    // null throws here, and the catch below reports it.
                    for (int i = 0; i < (this.dgSettings.Rows.Count - 1); i++)
                    {
                        //后缀存为不带点的名称：打开文档时按不带点的后缀查找，带点的名称也不是合法的 XML 元素名
                        DocumentSettings.FileOpenExes.Add(this.dgSettings.Rows[i].Cells[0].Value.ToString().TrimStart('.'), Convert.ToString(this.dgSettings.Rows[i].Cells[1].Value));
                    }
                    DocumentSettings.Save();
                    MessageBox.Show("保存完成!", "扫描");
                }
                catch
                {
                    MessageBox.Show("保存错误，请检查文件是否可写或是其它原因!", "错误");
                    DocumentSettings.ReLoadSettings();
                }
            }
        }

        /// <summary>
        /// Read by SaveSettings to decide whether anything needs writing.
        /// </summary>
        public bool Modified => 
            this.isModified;
    }
}
