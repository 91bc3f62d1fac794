/*
 * Both tests run inside AppFolder.Run, so each one works in its own application folder and its own
 * database. NewFolder creates a root document folder through FolderProxy. NewDocument writes a
 * scan file into the application path and creates a document from it through FolderDocumentProxy
 * in the default store area. The first test reads, updates, flags, checks out and deletes that
 * document through DocumentProxy and the folder listing. The second test points the default store
 * area at a folder of its own and checks where the file ends up.
 */
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.FolderAndDocument;
using Xunit;

namespace SeldeNor.OperateProxy.Tests
{
    /// <summary>
    /// 在目录中新建的文档（FolderDocumentProxy）就是 DocumentProxy 读写、计数的文档
    /// </summary>
    public class DocumentStoreTests
    {
        private static DocumentProperty NewDocument(FolderProperty folder, string size)
        {
            // Every call writes the same source file name, overwriting the one before.
            string source = Path.Combine(FileManager.ApplicationPath, "扫描件.tif");
            File.WriteAllText(source, "第1页");
            DocumentProperty doc = new DocumentProperty();
            doc.Name = doc.Title = "扫描件";
            doc.DocumentType = ".tif";
            doc.Size = size;
            doc.ParentID = folder.ID;
            // The CurrentVerID and ID filled in on doc by this call are what the asserts later
            // compare against.
            ReturnMessage rm = FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
            Assert.True(rm.ReturnResult, rm.Message);
            return doc;
        }

        private static FolderProperty NewFolder()
        {
            FolderProperty folder = new FolderProperty();
            folder.Name = "合同";
            folder.ParentID = "";
            folder.ObjectType = enmObjectType.eDocumentFolder;
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            return folder;
        }

        [Fact]
        public void FolderDocument_ReadUpdatedCountedAsDocument()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder();
                // 3 × 1024 × 1024 = 3145728 is passed as the size. The total read back below is 3,
                // so the total is counted in whole megabytes.
                DocumentProperty doc = NewDocument(folder, (3 * 1024 * 1024).ToString());

                DocumentProperty read = DocumentProxy.GetDocumentProperty(doc.ID);
                Assert.Equal("扫描件", read.Name);
                Assert.Equal(folder.ID, read.ParentID);
                Assert.Equal(doc.CurrentVerID, read.CurrentVerID);
                Assert.Equal(1, DocumentProxy.GetDocumentCount());
                Assert.Equal(3, DocumentProxy.GetAllFileSize());

                read.Name = "扫描合同";
                read.PageCount = 4;
                Assert.True(DocumentProxy.UpdateDocumentInfo(read).ReturnResult);
                // Flag value 1 shows up as ColorValue 1 in the folder listing.
                Assert.True(DocumentProxy.FlagRedDocument(doc.ID, 1));
                Assert.True(DocumentProxy.CheckOutDocument(read).ReturnResult);
                FolderDocumentProperty listing = FolderDocumentProxy.GetFolderDocument(folder.ID);
                Assert.Equal("扫描合同", listing[0].Name);
                Assert.Equal(1, listing[0].ColorValue);
                Assert.Equal(4, listing[0].PageCount);
                // The listing reflects the checkout made through DocumentProxy, along with the
                // name, page count and current version written through it.
                Assert.Equal(enmDocumentState.eCheckOut, listing[0].DocumentState);
                Assert.Equal(doc.CurrentVerID, listing[0].CurrentVerID);

                // Deletion takes the document along with the listing it came from. Afterwards the
                // count and the total size both drop to 0.
                Assert.True(FolderDocumentProxy.DeleteDocument(listing[0], listing).ReturnResult);
                Assert.Equal(0, DocumentProxy.GetDocumentCount());
                Assert.Equal(0, DocumentProxy.GetAllFileSize());
            });
        }

        [Fact]
        public void ConfiguredStorePath_HoldsDocumentFiles()
        {
            AppFolder.Run(() =>
            {
                string store = Path.Combine(FileManager.ApplicationPath, "存储区");
                // Points the default store area row at a folder inside the application folder,
                // before any document is created, so the new file lands there.
                Assert.True(DataBaseProxy.ExecuteUpdateSql("update tblObjectStoreArea set Path='" + store + "' where ISDefaultStoreArea='1'"));
                DocumentProperty doc = NewDocument(NewFolder(), "5");
                Assert.StartsWith(store, FileManager.GetDocumentStoreRootPath(doc));
                // Exactly one .tif file is found anywhere under the configured folder.
                Assert.Single(Directory.GetFiles(store, "*.tif", SearchOption.AllDirectories));
            });
        }
    }
}
