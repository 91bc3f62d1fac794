/*
 * Exercises three search-related controls on live forms: the full-text result grid, the
 * index-template condition builder and the per-template count report. Show docks a control into a
 * new visible Form, so the control gets real handles and layout, and each test disposes that form
 * with using. Sql sends raw inserts in one batch and asserts that they succeeded. The database
 * tests run inside AppFolder.Run. Private members are reached by field name through
 * AppFolder.Field or reflection, so renaming those fields breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using SeldeNor.Control.Index;
using SeldeNor.Control.Search;
using SeldeNor.Entity.Search;
using SeldeNor.Entity.Template;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Office.Report;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 检索结果（全文检索命中的文档）、索引查询的条件、索引统计
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// The caller owns the returned form; disposing it also disposes the docked control,
        /// because a WinForms Form disposes its child controls.
        /// </summary>
        internal static Form Show(System.Windows.Forms.Control control)
        {
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        /// <summary>
        /// All statements go to one ExecuteUpdateSql call, so a false result fails the test without
        /// showing which statement was rejected.
        /// </summary>
        internal static void Sql(params string[] sqls)
        {
            Assert.True(DataBaseProxy.ExecuteUpdateSql(sqls));
        }

        [Fact]
        public void SearchResultView_FullTextHitsListedAsDocuments_DoubleClickGoesToTheirFolder()
        {
            CO_SearchResultView view = new CO_SearchResultView();
            using (Show(view))
            {
                string gone = null;
                // The three event arguments are joined into one comma-separated string, so one
                // equality check covers the document flag, folder id and element id.
                view.GotoSelectDocumentFolder += (isDocument, folderId, elementId) => gone = isDocument + "," + folderId + "," + elementId;
                view.IsExecFullTextSearch = true;
                view.LoadDataForFullText(new List<LuceneHit>
                {
                    new LuceneHit { DocID = "d1", FolderID = "f1", DocName = "合同", DocType = ".txt", FolderName = "文书", HighlightText = "<b>合同</b>条款" },
                    new LuceneHit { DocID = "d2", FolderID = "f2", DocName = "发票", DocType = ".pdf", FolderName = "财务", HighlightText = "发票" }
                });

                // tsMain is looked up on CO_IndexCountSearchResultView and not on the view's own
                // type, because Type.GetField with NonPublic | Instance does not return private
                // fields declared on a base class.
                DataGridView grid = AppFolder.Field<DataGridView>(view, "dgView");
                // 表格停靠在工具栏下面，列标题与第一行不被遮住
                ToolStrip toolbar = (ToolStrip)typeof(CO_IndexCountSearchResultView).GetField("tsMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                Assert.True(grid.Top >= toolbar.Bottom);
                Assert.Equal(2, grid.Rows.Count);
                Assert.False(grid.Columns[0].Visible);
                // Cell 5 of the first row holds the highlight text with its bold tags stripped:
                // "<b>合同</b>条款" becomes "合同条款".
                Assert.Equal("合同条款", grid.Rows[0].Cells[5].Value);
                // OnCellDoubleClick is protected, so it is invoked by reflection to raise
                // CellDoubleClick the way a real double-click would; cell (column 2, row 1)
                // belongs to the second hit, so the event must carry True, f2 and d2.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 1) });
                Assert.Equal("True,f2,d2", gone);

                // Clearing must drop the data source and also empty the grid rows.
                view.ClearDataForFullText();
                Assert.Null(view.DataSource);
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void SearchAutoIndex_ConditionFindsObjectsByEnteredFieldValues()
        {
            AppFolder.Run(() =>
            {
                // The template has two text fields, and their positions 0 and 1 line up with the
                // inputs field0 and field1 found later.
                ImpFields fields = new ImpFields();
                fields.CreateField(new Fields("x1", "合同号", enmFieldType.eTextBox, enmFieldValueType.eString, new clsTextFieldCtrol()));
                fields.CreateField(new Fields("x2", "甲方", enmFieldType.eTextBox, enmFieldValueType.eString, new clsTextFieldCtrol()));
                IndexTemplate template = new IndexTemplate("t1", "合同");
                template.AddField(fields.GetField("合同号"));
                template.AddField(fields.GetField("甲方"));
                Assert.True(new ImpTemplate().CreateIndexTemplate(template));
                // The same template object is reused, and its values are overwritten before each
                // save: d1 and d3 share number HT-001, and d1 and d2 share a party.
                foreach (string[] values in new[] { new[] { "d1", "HT-001", "某公司" }, new[] { "d2", "HT-002", "某公司" }, new[] { "d3", "HT-001", "另一公司" } })
                {
                    template[0].Value = values[1];
                    template[1].Value = values[2];
                    Assert.True(ObjectIndexTemplateProxy.CreateIndexTemplate(values[0], template).ReturnResult);
                }

                CO_SearchAutoIndex search = new CO_SearchAutoIndex();
                using (Show(search))
                {
                    Assert.Null(search.IndexTemplateSearchSql);
                    search.SearchTableName = "ObjectIndexTemplate";
                    search.InitUserControl();
                    // Setting SelectedIndexTemplate with only the ID is enough, because the
                    // control resolves the full template, as the Name check shows.
                    AppFolder.Field<CO_IndexTemplateList>(search, "ucIndexTemplateList1").SelectedIndexTemplate = new IndexTemplate("t1");
                    Assert.Equal("合同", search.SelectedIndexTemplate.Name);
                    // HT-001 with the partial text 公司 must select d1 and d3 but not d2; both party
                    // values only contain 公司, so the party condition matches on a substring.
                    search.Controls.Find("field0", true)[0].Text = "HT-001";
                    search.Controls.Find("field1", true)[0].Text = "公司";

                    // IndexTemplateSearchSql is only a WHERE fragment, so the test supplies the
                    // SELECT and ORDER BY around it.
                    string sql = "select ObjectKindID from ObjectIndexTemplate where ";
                    DataTable found = DataBaseProxy.SelectTable(sql + search.IndexTemplateSearchSql + " order by ObjectKindID");
                    Assert.Equal(new object[] { "d1", "d3" }, new[] { found.Rows[0][0], found.Rows[1][0] });
                    Assert.Equal(2, found.Rows.Count);
                    // After the inputs are cleared, the fragment must still form a valid WHERE
                    // clause, and it now matches all three rows.
                    search.ClearFieldsValue();
                    Assert.Equal(3, DataBaseProxy.SelectTable(sql + search.IndexTemplateSearchSql).Rows.Count);
                }
            });
        }

        [Fact]
        public void IndexCountReport_DocumentsAndFoldersPerTemplate_LastRowTotal()
        {
            AppFolder.Run(() =>
            {
                // t1 indexes two documents and t2 indexes one folder, which sets the expected
                // document and folder counts for each row.
                Sql("INSERT INTO IndexTemplate (ID, Name) VALUES ('t1', '合同')",
                    "INSERT INTO IndexTemplate (ID, Name) VALUES ('t2', '发票')",
                    "INSERT INTO Document (ID, wzh_sName) VALUES ('d1', '甲')",
                    "INSERT INTO Document (ID, wzh_sName) VALUES ('d2', '乙')",
                    "INSERT INTO Folder (ObjectID, Name) VALUES ('f1', '丙')",
                    "INSERT INTO ObjectIndexTemplate (ObjectKindID, ID) VALUES ('d1', 't1')",
                    "INSERT INTO ObjectIndexTemplate (ObjectKindID, ID) VALUES ('d2', 't1')",
                    "INSERT INTO ObjectIndexTemplate (ObjectKindID, ID) VALUES ('f1', 't2')");
                CO_IndexCountReport report = new CO_IndexCountReport();
                using (Show(report))
                {
                    report.InitUserControl();
                    DataGridView grid = AppFolder.Field<DataGridView>(report, "dgView");
                    // Reads cells 2 to 4 of a row as template name, document count and folder
                    // count.
                    Func<int, string> row = i => grid.Rows[i].Cells[2].Value + "," + grid.Rows[i].Cells[3].Value + "," + grid.Rows[i].Cells[4].Value;
                    Assert.Equal(3, grid.Rows.Count);
                    // The last row, 合计, holds the column sums: documents 0+2=2 and folders 1+0=1.
                    Assert.Equal("发票,0,1", row(0));
                    Assert.Equal("合同,2,0", row(1));
                    Assert.Equal("合计,2,1", row(2));
                }
            });
        }
    }
}
