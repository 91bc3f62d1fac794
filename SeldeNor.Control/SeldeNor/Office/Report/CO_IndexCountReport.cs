using System;
using System.Data;
using System.Windows.Forms;
using SeldeNor.Control.Search;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.Utility;

namespace SeldeNor.Office.Report
{
    /// <summary>
    /// 索引统计：各索引模板下的文档数与文件夹数，最后一行为合计
    /// </summary>
    public class CO_IndexCountReport : CO_IndexCountSearchResultView
    {
        /// <summary>
        /// LEFT JOINs keep templates that have no objects, and COUNT skips NULLs, so those
        /// templates show 0. The totals loop reads columns by position: 3 is documents and 4 is
        /// folders, so keep this SELECT order.
        /// </summary>
        private const string CountSql =
            "SELECT T.ID, T.ID AS TemplateID, T.Name AS 索引模板, COUNT(D.ID) AS 文档数, COUNT(F.ObjectID) AS 文件夹数" +
            " FROM ((IndexTemplate AS T LEFT JOIN ObjectIndexTemplate AS O ON O.ID = T.ID)" +
            " LEFT JOIN Document AS D ON D.ID = O.ObjectKindID)" +
            " LEFT JOIN Folder AS F ON F.ObjectID = O.ObjectKindID" +
            " GROUP BY T.ID, T.Name ORDER BY T.Name";

        public CO_IndexCountReport()
        {
            this.CaptionText = "索引统计";
        }

        /// <summary>
        /// 统计并显示
        /// </summary>
        public new void InitUserControl()
        {
            // The base setup runs first, and this method then replaces its DataSource.
            base.InitUserControl();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable table = DataBaseProxy.Report(CountSql);
                // A null table throws, so the catch logs it and shows a message. The grid keeps
                // whatever it showed before.
                if (table == null)
                {
                    throw new Exception("读取索引模板统计数据失败。");
                }
                long docCount = 0;
                long folderCount = 0;
                foreach (DataRow row in table.Rows)
                {
                    // COUNT never returns NULL, so no DBNull reaches Convert here.
                    docCount += Convert.ToInt64(row[3]);
                    folderCount += Convert.ToInt64(row[4]);
                }
                // The total row is added after summing, so it is not counted in itself. For
                // example, 5 and 7 documents give 12. Column 1 is left unset.
                DataRow total = table.NewRow();
                total[0] = "";
                total[2] = "合计";
                total[3] = docCount;
                total[4] = folderCount;
                table.Rows.Add(total);
                // 统计行不是文档，文档操作按钮不可用
                this.UseSearchType = enmSearchType.GSI;
                // Bind only after the total row is in, so the grid shows it.
                this.DataSource = table;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("索引统计", "CO_IndexCountReport.InitUserControl", "统计索引模板", exception.Message);
                MessageBox.Show("索引统计出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The cursor is restored on success and on failure.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
