/*
 * End-to-end tests of the folder, document and database proxies. Each test runs inside
 * AppFolder.Run with its own application folder, database and store area. NewFolder and
 * NewDocument create rows and stored files the same way the application does. StoredText reads a
 * document's file back from the path FileManager derives from its ID. The tests cover the folder
 * tree, storing a file, a missing source file, copy, move and delete across rows and files, and
 * database backup and restore.
 */
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.FolderAndDocument;
using Xunit;

namespace SeldeNor.OperateProxy.Tests
{
    public class ProxyTests
    {
        private static FolderProperty NewFolder(string name, string parentId)
        {
            FolderProperty folder = new FolderProperty();
            folder.Name = name;
            folder.ParentID = parentId;
            folder.ObjectType = enmObjectType.eDocumentFolder;
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            return folder;
        }

        /// <summary>
        /// 把内容写入程序目录下的文件，以它在目录中新建文档
        /// </summary>
        private static DocumentProperty NewDocument(string name, string content, FolderProperty folder)
        {
            string source = Path.Combine(FileManager.ApplicationPath, name + ".txt");
            File.WriteAllText(source, content);
            DocumentProperty doc = new DocumentProperty();
            doc.Name = name;
            doc.Title = name;
            doc.DocumentType = ".txt";
            doc.Size = content.Length.ToString();
            doc.ParentID = folder.ID;
            // Creates the document from the written file in the default store area. The call fills
            // in doc's ID, which is used later for the store paths.
            ReturnMessage rm = FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
            Assert.True(rm.ReturnResult, rm.Message);
            return doc;
        }

        private static string StoredText(DocumentProperty doc)
        {
            // The name is added straight onto the store root path with no separator, so this
            // relies on the root path ending in one.
            return File.ReadAllText(FileManager.GetDocumentStoreRootPath(doc.ID) + FileManager.GetDocumentName(doc));
        }

        [Fact]
        public void FolderTree_CreatedAndReadBack()
        {
            AppFolder.Run(() =>
            {
                FolderProperty root = NewFolder("合同", "");
                FolderProperty year = NewFolder("2024年", root.ID);
                NewFolder("采购", year.ID);

                FolderProperty read = FolderProxy.GetFolderProperty(root.ID);
                Assert.Equal("合同", read.Name);
                Assert.Equal("2024年", Assert.Single(read.GetSubFolders()).Name);
                Assert.Equal("采购", Assert.Single(FolderProxy.GetFolderProperty(year.ID).GetSubFolders()).Name);
                // The name comes first and the parent ID second, the reverse order of
                // ImpFolderOperate.GetFolderIDForName.
                Assert.Equal(year.ID, FolderProxy.GetFolderIDForName("2024年", root.ID));
                // Three folders are created here and the expected count is 4, one more, matching
                // the single folder row a fresh database already holds.
                Assert.Equal(4, FolderProxy.GetFolderCount());
            });
        }

        [Fact]
        public void Document_StoredWithItsFile_FoundInFolder()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "");
                DocumentProperty doc = NewDocument("采购合同", "第一条", folder);

                DocumentProperty found = FolderDocumentProxy.GetFolderDocument(folder.ID)[0];
                Assert.Equal(doc.ID, found.ID);
                // The stored file holds exactly the text written to the source.
                Assert.Equal("第一条", StoredText(found));
                Assert.StartsWith(FileManager.GetDocumentDefaultStorePath(), FileManager.GetDocumentStoreRootPath(found));
                // After the document is stored, no temporary copy of it is left behind.
                Assert.False(File.Exists(FileManager.GetTempDocumentsPath(doc)));
            });
        }

        [Fact]
        public void Document_MissingFile_NothingStored()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "");
                DocumentProperty doc = new DocumentProperty();
                doc.Name = "丢失";
                doc.DocumentType = ".txt";
                doc.ParentID = folder.ID;
                // The source file was never written, so creation has to fail.
                ReturnMessage rm = FolderDocumentProxy.CreateNewDocument(Path.Combine(FileManager.ApplicationPath, "丢失.txt"), doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
                Assert.False(rm.ReturnResult);
                Assert.NotEmpty(rm.Message);
                // The failure leaves no document row in the folder and no store directory for the
                // document's ID.
                Assert.Equal(0, FolderDocumentProxy.GetDocumentCount(folder.ID));
                Assert.False(Directory.Exists(FileManager.GetDocumentStoreRootPath(doc.ID)));
            });
        }

        [Fact]
        public void Document_CopyMoveDelete_ActOnRowsAndFiles()
        {
            AppFolder.Run(() =>
            {
                FolderProperty source = NewFolder("收文", "");
                FolderProperty target = NewFolder("归档", "");
                DocumentProperty doc = NewDocument("通知", "放假安排", source);

                ReturnMessage rm = FolderDocumentProxy.CopyDocument(source, doc, target);
                Assert.True(rm.ReturnResult, rm.Message);
                // On success, the copy comes back in ReturnObject with its own ID, and the asserts
                // below check that it has its own store directory.
                DocumentProperty copy = (DocumentProperty)rm.ReturnObject;
                Assert.Equal(copy.ID, FolderDocumentProxy.GetFolderDocument(target.ID)[0].ID);
                Assert.Equal("放假安排", StoredText(copy));
                Assert.NotEqual(FileManager.GetDocumentStoreRootPath(doc.ID), FileManager.GetDocumentStoreRootPath(copy.ID));

                Assert.True(FolderDocumentProxy.MoveDocument(source, doc, target).ReturnResult);
                Assert.Equal(0, FolderDocumentProxy.GetDocumentCount(source.ID));
                Assert.Equal(2, FolderDocumentProxy.GetDocumentCount(target.ID));
                // The store path is derived from the document's ID, so the file is still read from
                // the same place after moving to another folder.
                Assert.Equal("放假安排", StoredText(doc));

                FolderDocumentProperty targetDocs = FolderDocumentProxy.GetFolderDocument(target.ID);
                // Deleting the copy removes its store directory and leaves the original's file
                // untouched.
                Assert.True(FolderDocumentProxy.DeleteDocument(copy, targetDocs).ReturnResult);
                Assert.Equal(1, FolderDocumentProxy.GetDocumentCount(target.ID));
                Assert.False(Directory.Exists(FileManager.GetDocumentStoreRootPath(copy.ID)));
                Assert.Equal("放假安排", StoredText(doc));

                // Deleting the target folder also deletes the documents still in it, together with
                // their store directories.
                Assert.True(FolderProxy.DeleteFolder(target).ReturnResult);
                Assert.Equal(0, FolderDocumentProxy.GetDocumentCount(target.ID));
                Assert.False(Directory.Exists(FileManager.GetDocumentStoreRootPath(doc.ID)));
            });
        }

        [Fact]
        public void DataBase_BackupThenRevert()
        {
            AppFolder.Run(() =>
            {
                FolderProperty kept = NewFolder("合同", "");
                string backup = Path.Combine(FileManager.ApplicationPath, "Backup");
                // Backs up into a Backup directory under the application path. The revert below
                // reads SeldeNor.mdb from inside it.
                Assert.True(DataBaseProxy.BackupDataBase(backup).ReturnResult);
                NewFolder("新增", "");

                // Restoring the backup drops the folder created after it was taken. The lookup
                // then returns an empty string, while the earlier folder keeps its ID.
                Assert.True(DataBaseProxy.RevertDataBase(Path.Combine(backup, "SeldeNor.mdb")).ReturnResult);
                Assert.Equal("", FolderProxy.GetFolderIDForName("新增", ""));
                Assert.Equal(kept.ID, FolderProxy.GetFolderIDForName("合同", ""));
                // Reverting from a backup file that does not exist reports failure.
                Assert.False(DataBaseProxy.RevertDataBase(Path.Combine(backup, "没有.mdb")).ReturnResult);
            });
        }
    }
}
