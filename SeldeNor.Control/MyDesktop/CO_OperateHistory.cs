using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.Utility;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 软件操作记录：最近的文档操作日志，双击定位到文档所在的文件夹
    /// </summary>
    public class CO_OperateHistory : BasePaneEx
    {
        /// <summary>
        /// Column order is relied on elsewhere: the first three columns (document, folder, version
        /// IDs) are hidden after binding, and cells 1 and 2 are read on double-click. Only the 200
        /// newest entries are read. The LEFT JOIN keeps log rows whose document is gone; their
        /// folder and version are null.
        /// </summary>
        private const string HistorySql =
            "SELECT TOP 200 L.DocumentId, D.FolderID, D.CurrentVerID, D.wzh_sName AS 文档, L.Operation AS 操作, L.UserName AS 用户, L.LogTime AS 操作时间" +
            " FROM Doc_Log AS L LEFT JOIN Document AS D ON L.DocumentId = D.ID ORDER BY L.LogTime DESC";

        private DataGridView dgView;

        public event Folder_GotoSelectFolder GotoSelectFolder;

        public CO_OperateHistory()
        {
            this.dgView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dgView).BeginInit();
            this.SuspendLayout();
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.BackgroundColor = Color.White;
            this.dgView.BorderStyle = BorderStyle.None;
            this.dgView.Dock = DockStyle.Fill;
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            this.dgView.RowHeadersVisible = false;
            this.dgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgView.CellDoubleClick += new DataGridViewCellEventHandler(this.dgView_CellDoubleClick);
            this.dgView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgView_DataBindingComplete);
            this.Controls.Add(this.dgView);
            // Index 0 docks last, so the Fill-docked grid gets the space left by other docked
            // children.
            this.Controls.SetChildIndex(this.dgView, 0);
            this.Name = "CO_OperateHistory";
            this.Size = new Size(386, 627);
            ((System.ComponentModel.ISupportInitialize)this.dgView).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 读出最近的操作记录
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable table = DataBaseProxy.SelectTable(HistorySql);
                if (table == null)
                {
                    // A null table is turned into an exception so it is logged and shown like any
                    // other failure.
                    throw new Exception("读取操作记录失败。");
                }
                this.dgView.DataSource = table;
                // DisplayedCells measures only visible rows, which keeps the resize cheap with up
                // to 200 rows.
                this.dgView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("我的桌面", "CO_OperateHistory.InitUserControl", "读取操作记录", exception.Message);
                MessageBox.Show("读取操作记录出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 隐藏前三列（文档、文件夹、版本的ID）；Mono 在控件显示时重新绑定并重建各列，所以每次绑定完成后都要隐藏
        /// </summary>
        private void dgView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Assumes at least three columns, as HistorySql returns.
            for (int i = 0; i < 3; i++)
            {
                this.dgView.Columns[i].Visible = false;
            }
        }

        private void dgView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex < 0 || this.GotoSelectFolder == null)
            {
                return;
            }
            DataGridViewRow row = this.dgView.Rows[e.RowIndex];
            // A log row for a deleted document has a DBNull folder, which converts to "", so
            // double-clicking it does nothing.
            string folderId = Convert.ToString(row.Cells[1].Value);
            if (folderId != "")
            {
                this.GotoSelectFolder(folderId, Convert.ToString(row.Cells[2].Value));
            }
        }
    }
}
