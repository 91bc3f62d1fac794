/*
 * Drives the folder and document sort dialogs and the folder list's sort menu through their
 * private controls, then checks the order the proxies read back. It also checks the scan file
 * manager's page ordering in a temporary directory. NewFolder creates a document folder through
 * FolderProxy and asserts success. SortInDialog picks dialog items one at a time and confirms the
 * new order. Tests that touch the FolderSortType registry value read it first and write it back in
 * finally, so the stored setting is restored even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeldeNor.Control.Doc;
using SeldeNor.Control.Folder;
using SeldeNor.Control.Scan;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using Telerik.WinControls.UI;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 文件夹、文档的手工排序，扫描文档的页序，以及排序窗体、扫描目录对输入的检查
    /// </summary>
    public class SortAndScanTests
    {
        /// <summary>
        /// The same object passed to CreateFolder is returned, and callers use its ID, so
        /// CreateFolder is expected to fill that ID in.
        /// </summary>
        private static FolderProperty NewFolder(string name, string parentId)
        {
            FolderProperty folder = new FolderProperty { Name = name, ParentID = parentId, ObjectType = enmObjectType.eDocumentFolder };
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            return folder;
        }

        /// <summary>
        /// 在排序窗体中依次选中各项加入新顺序，然后保存
        /// </summary>
        private static void SortInDialog(Form dialog, params string[] order)
        {
            dialog.Show();
            ListView source = AppFolder.Field<ListView>(dialog, "lstSource");
            foreach (string name in order)
            {
                // First throws when no item has that text, which fails the test; each add moves
                // one selected item, so the new order follows the order array.
                source.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                AppFolder.Field<RadButton>(dialog, "btnAdd").PerformClick();
            }
            AppFolder.Dismissing(() => AppFolder.Field<RadButton>(dialog, "btnOK").PerformClick());
        }

        [Fact]
        public void FolderSortSet_SavedOrder_FolderTreeFollowsIt()
        {
            AppFolder.Run(() =>
            {
                FolderProperty root = NewFolder("合同", "");
                foreach (string name in new[] { "甲", "乙", "丙" }) NewFolder(name, root.ID);

                // The chosen order 丙, 甲, 乙 differs from the creation order 甲, 乙, 丙, so reading it
                // back proves the saved order rather than the insertion order.
                SortInDialog(new FRM_FolderSortSet { RootFolder = FolderProxy.GetFolderProperty(root.ID) }, "丙", "甲", "乙");

                // Reading with eNone must return the manually saved order.
                FolderProperty read = FolderProxy.GetFolderProperty(root.ID, enmFolderSort.eNone);
                Assert.Equal(new[] { "丙", "甲", "乙" }, read.GetSubFolders().Select(f => f.Name).ToArray());
            });
        }

        /// <summary>
        /// 文件夹树的排序菜单写入注册表的取值，决定读取子文件夹时的排序方式
        /// </summary>
        [Fact]
        public void FolderSortType_FromFolderTreeMenu()
        {
            string saved = SeldeNor.Utility.SystemAndNet.ReadRegistry(SeldeNor.Entity.RegisterItem.FolderSortType);
            try
            {
                // Each registry string maps to one enum value, and an empty string gives eNone.
                foreach (var pair in new[] { Tuple.Create("CreateDate", enmFolderSort.eCreateDate), Tuple.Create("FolderName", enmFolderSort.eFolderName),
                    Tuple.Create("DoczZhiNeng", enmFolderSort.eFolderNameZhiNeng), Tuple.Create("", enmFolderSort.eNone) })
                {
                    SeldeNor.Utility.SystemAndNet.WriteRegistry(SeldeNor.Entity.RegisterItem.FolderSortType, pair.Item1);
                    Assert.Equal(pair.Item2, FolderHelper.GetFolderSortType());
                }
            }
            finally
            {
                // Restores the value read before the loop, even after a failed assertion.
                SeldeNor.Utility.SystemAndNet.WriteRegistry(SeldeNor.Entity.RegisterItem.FolderSortType, saved);
            }
        }

        /// <summary>
        /// 子文件夹列表的“自定义排序”：选中的排序方式即重新读取子文件夹所用的，按创建时间与按名称得到各自的次序，智能排序把标红的排在最前
        /// </summary>
        [Fact]
        public void FolderList_SortMenu_ListsByCreateDateOrName()
        {
            string saved = SeldeNor.Utility.SystemAndNet.ReadRegistry(SeldeNor.Entity.RegisterItem.FolderSortType);
            try
            {
                AppFolder.Run(() =>
                {
                    FolderProperty root = NewFolder("合同", "");
                    FolderProperty folder = null;
                    // Creation times ascend in the order B, A, C, so creation order differs from
                    // name order; after the loop, folder refers to C, which is then flagged red.
                    foreach (var pair in new[] { Tuple.Create("B", 1), Tuple.Create("A", 2), Tuple.Create("C", 3) })
                    {
                        folder = new FolderProperty { Name = pair.Item1, ParentID = root.ID, CreateDate = new DateTime(2024, 1, pair.Item2) };
                        Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
                    }
                    Assert.True(FolderProxy.FlagRedFolder(folder.ID, 1));
                    CO_FolderListView folderList = new CO_FolderListView("ucFolderLV");
                    using (SearchTests.Show(folderList))
                    {
                        folderList.ParentFolder = FolderProxy.GetFolderProperty(root.ID);
                        ListView list = AppFolder.Field<ListView>(folderList, "lsvFolders");
                        // Expected lists: by creation time B,A,C; by name A,B,C; smart sort puts
                        // red-flagged C first, then A,B.
                        foreach (var pair in new[] { Tuple.Create("btnSortCreateDate", "B,A,C"), Tuple.Create("btnSortFolderName", "A,B,C"), Tuple.Create("btnSortDoczZhiNeng", "C,A,B") })
                        {
                            // These menu clicks change the sort setting used to reread the
                            // subfolders, which is why the registry value is saved and restored
                            // around this test.
                            AppFolder.Field<ToolStripMenuItem>(folderList, pair.Item1).PerformClick();
                            Assert.Equal(pair.Item2, string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.Text)));
                        }
                    }
                });
            }
            finally
            {
                SeldeNor.Utility.SystemAndNet.WriteRegistry(SeldeNor.Entity.RegisterItem.FolderSortType, saved);
            }
        }

        [Fact]
        public void DocSortSet_SavedOrder_ReadBack()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "");
                foreach (string name in new[] { "甲", "乙", "丙" })
                {
                    // Each file's content is one CJK character, which WriteAllText encodes as 3
                    // bytes of UTF-8, matching Size "3".
                    string source = Path.Combine(FileManager.ApplicationPath, name + ".txt");
                    File.WriteAllText(source, name);
                    DocumentProperty doc = new DocumentProperty { Name = name, Title = name, DocumentType = ".txt", Size = "3", ParentID = folder.ID };
                    Assert.True(FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true).ReturnResult);
                }

                SortInDialog(new FRM_DocSortSet { RootFolder = FolderDocumentProxy.GetFolderDocument(folder.ID) }, "乙", "丙", "甲");

                FolderDocumentProperty read = FolderDocumentProxy.GetFolderDocument(folder.ID);
                // Documents are sorted by SortIndex, because the indexer order is not what is
                // checked; the dialog order must come out as 乙, 丙, 甲.
                string[] sorted = Enumerable.Range(0, read.DocumentsCount).Select(i => read[i]).OrderBy(d => d.SortIndex).Select(d => d.Name).ToArray();
                Assert.Equal(new[] { "乙", "丙", "甲" }, sorted);
            });
        }

        [Fact]
        public void SortDialogs_WithoutRootFolder_Refused()
        {
            // ThrowsAny accepts any exception type, so only the message text of each setter is
            // checked.
            Assert.Equal("设置的文件夹属性为空", Assert.ThrowsAny<Exception>(() => new FRM_FolderSortSet().RootFolder = null).Message);
            Assert.Equal("根文件夹对象不应该为空!", Assert.ThrowsAny<Exception>(() => new FRM_DocSortSet().RootFolder = null).Message);
        }

        [Fact]
        public void ScanDocument_PagesKeepSavedOrder_PagesWithoutImageDropped()
        {
            // A new GUID-named directory under the temp path is used for each run, and finally
            // deletes it recursively.
            string root = Path.Combine(Path.GetTempPath(), "SeldeNor-" + Guid.NewGuid().ToString("N"));
            try
            {
                // An empty root path must be rejected before the real root is set.
                Assert.ThrowsAny<Exception>(() => ScanFileManager.DocumentsRootPath = "");
                ScanFileManager.DocumentsRootPath = root;
                Document document = new Document("扫描件");
                // All four pages get folders, but only three get an image file and are added, in
                // the order 2, 0, 1; pages[3] serves as the image-less case.
                Page[] pages = { new Page(), new Page(), new Page(), new Page() };
                foreach (Page page in pages)
                {
                    page.DocumentID = document.DocumentName;
                    ScanFileManager.CreateFolder(ScanFileManager.GetPageRootPath(page.DocumentID, page.ID));
                }
                foreach (Page page in new[] { pages[2], pages[0], pages[1] })
                {
                    File.WriteAllText(ScanFileManager.GetPageImagePath(page.DocumentID, page.ID), "图");
                    document.AddPage(page);
                }
                // The add order is persisted, so a new Document with the same name must read the
                // pages back in that order.
                document.SaveSortIndex();

                Document read = new Document("扫描件");
                Assert.Equal(new[] { pages[2].ID, pages[0].ID, pages[1].ID }, read.PageList.Select(p => p.ID).ToArray());
                Assert.All(read.GetPagesPath(), path => Assert.True(File.Exists(path)));
                // By the time the document is reread, the folder created for image-less pages[3]
                // must be gone.
                Assert.False(Directory.Exists(ScanFileManager.GetPageRootPath(document.DocumentName, pages[3].ID)));
                // Folder names are checked on their own, and a name containing a path separator
                // must fail.
                Assert.False(ScanFileManager.CheckFolderName("扫描/件"));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
