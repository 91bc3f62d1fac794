/*
 * xUnit tests of the desktop panes (often-read documents and operation history), the
 * new-scan-document and document-bag property dialogs, and image-to-PDF saving. Every test except
 * the PDF one runs inside AppFolder.Run, so it starts from a fresh copy of the program folder.
 * Rows go in as plain INSERT statements through SearchTests.Sql, and controls are shown with
 * SearchTests.Show. Private designer controls are then read through AppFolder.Field. The PDF test
 * needs no program folder and works in its own temp directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.MyDesktop;
using SeldeNor.Control.PropertyForm;
using SeldeNor.Control.Scan;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using Telerik.WinControls.UI;
using ZALRAREX.Imaging;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 我的桌面（常看的文档、操作记录）、新建扫描文档、文档袋属性、图片合成 PDF
    /// </summary>
    public class DesktopAndDialogTests
    {
        [Fact]
        public void OftenLookListView_ReadDocumentsMostReadFirst_DoubleClickGoesToFolder()
        {
            AppFolder.Run(() =>
            {
                // The read counts are 2, 5 and 0. The list is expected to hold only d2 and d1,
                // with the more-read d2 first, so the zero-read draft is left out.
                SearchTests.Sql("INSERT INTO Document (ID, FolderID, wzh_sName, Title, FileType, DocReadNums) VALUES ('d1', 'f1', '合同', '合同', '.doc', 2)",
                    "INSERT INTO Document (ID, FolderID, wzh_sName, Title, FileType, DocReadNums) VALUES ('d2', 'f2', '发票', '发票', '.pdf', 5)",
                    "INSERT INTO Document (ID, FolderID, wzh_sName, Title, FileType, DocReadNums) VALUES ('d3', 'f1', '草稿', '草稿', '.txt', 0)");
                CO_OftenLookListView view = new CO_OftenLookListView();
                using (SearchTests.Show(view))
                {
                    string gone = null;
                    view.GotoSelectFolder += (folderId, elementId) => gone = folderId;
                    // With the columns Name and DocumentType, SubItems[1] of each row holds the
                    // file type.
                    view.InitUserControl(new[] { new ColumnHeader { Name = "Name" }, new ColumnHeader { Name = "DocumentType" } });

                    ListView list = AppFolder.Field<ListView>(view, "lsvDocument");
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal("发票", list.Items[0].Text);
                    // Row 1 is d1, whose FileType is .doc.
                    Assert.Equal(".doc", list.Items[1].SubItems[1].Text);
                    list.Items[1].Selected = true;
                    // OnDoubleClick is protected, so it is invoked by reflection to raise
                    // DoubleClick without mouse input; the selected row is d1, whose folder is f1.
                    typeof(ListView).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                    Assert.Equal("f1", gone);
                }
            });
        }

        [Fact]
        public void OperateHistory_LoggedOperationsLatestFirst()
        {
            AppFolder.Run(() =>
            {
                // There are two log rows for the same document. The later one is the edit, so row
                // 0 is expected to be it, and both rows show the document's name found through
                // DocumentId.
                SearchTests.Sql("INSERT INTO Document (ID, FolderID, wzh_sName) VALUES ('d1', 'f1', '合同')",
                    "INSERT INTO Doc_Log (LogId, DocumentId, Operation, UserName, LogTime) VALUES ('l1', 'd1', '打开', '张三', '2024-01-01 09:00:00')",
                    "INSERT INTO Doc_Log (LogId, DocumentId, Operation, UserName, LogTime) VALUES ('l2', 'd1', '修改', '张三', '2024-01-02 09:00:00')");
                CO_OperateHistory history = new CO_OperateHistory();
                using (SearchTests.Show(history))
                {
                    history.InitUserControl();
                    DataGridView grid = AppFolder.Field<DataGridView>(history, "dgView");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("修改", grid.Rows[0].Cells["操作"].Value);
                    Assert.Equal("合同", grid.Rows[1].Cells["文档"].Value);
                }
            });
        }

        [Fact]
        public void CreateDocument_ScanDocumentFolderMadeUnderScanRoot()
        {
            AppFolder.Run(() =>
            {
                // The scan root lies under the domain base, so the folder the dialog creates is
                // removed along with the temp program folder.
                string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scan");
                ScanFileManager.DocumentsRootPath = root;
                using (FRM_CreateDocument form = new FRM_CreateDocument())
                {
                    form.Show();
                    AppFolder.Field<RadTextBox>(form, "txtDocName").Text = "收文0001";
                    // PerformClick runs the OK handler synchronously, so the document and its
                    // folder exist by the next assertion.
                    AppFolder.Field<RadButton>(form, "btnOK").PerformClick();
                    Assert.Equal("收文0001", form.Document.DocumentName);
                    Assert.True(Directory.Exists(Path.Combine(root, "收文0001")));
                }
            });
        }

        [Fact]
        public void DocBagProperty_CreatesThenRenamesTheBag()
        {
            AppFolder.Run(() =>
            {
                // bag.ID is read after the form is disposed, so creating through the form is
                // expected to set the ID on this same object.
                DocumentBag bag = new DocumentBag();
                using (FRM_DocBagProperty form = new FRM_DocBagProperty(bag, eShowElementCommonProperty.eNew))
                {
                    form.Show();
                    AppFolder.Field<RadTextBox>(form, "txtName").Text = "待办";
                    AppFolder.Field<RadButton>(form, "btnOK").PerformClick();
                    Assert.True(form.IsUpdated);
                }
                DocumentBag stored = DocumentBagProxy.GetDocBagInfo(bag.ID);
                Assert.Equal("待办", stored.Name);
                Assert.Equal(enmDocumentBagType.eUserDefine, stored.DocBagType);

                // The second form gets the stored copy in eView mode, and OK is still expected to
                // save the rename under the same ID.
                using (FRM_DocBagProperty form = new FRM_DocBagProperty(stored, eShowElementCommonProperty.eView))
                {
                    form.Show();
                    AppFolder.Field<RadTextBox>(form, "txtName").Text = "已办";
                    AppFolder.Field<RadButton>(form, "btnOK").PerformClick();
                }
                Assert.Equal("已办", DocumentBagProxy.GetDocBagInfo(bag.ID).Name);
            });
        }

        [Fact]
        public void ImageToPDF_OnePagePerImage_FailsOnMissingImage()
        {
            // A GUID-named temp directory keeps this test's files apart; it is deleted in finally
            // even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "SeldeNorPdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string[] pages = { Path.Combine(dir, "1.jpg"), Path.Combine(dir, "2.png") };
                // Both pages come from one 120 by 80 bitmap, so the image dictionary with that
                // width and height is expected once per page.
                using (Bitmap bitmap = new Bitmap(120, 80))
                {
                    bitmap.Save(pages[0], System.Drawing.Imaging.ImageFormat.Jpeg);
                    bitmap.Save(pages[1], System.Drawing.Imaging.ImageFormat.Png);
                }
                string pdf = Path.Combine(dir, "文档.pdf");
                Assert.True(ImageToPDF.SavePDF(pages, pdf, true, 90));
                // ASCII decoding is enough to search the PDF's textual header and dictionary keys;
                // the binary image streams come out garbled, but they are not searched.
                string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
                Assert.StartsWith("%PDF-1.4", text);
                // /Count 2 in the page tree means two pages, one per input image.
                Assert.Contains("/Count 2", text);
                Assert.Equal(2, Regex.Matches(text, "/Subtype /Image /Width 120 /Height 80").Count);
                // A missing input image makes SavePDF return false instead of throwing.
                Assert.False(ImageToPDF.SavePDF(new[] { Path.Combine(dir, "没有.jpg") }, pdf, true, 90));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
