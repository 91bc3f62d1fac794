/*
 * xUnit round trips for the folder, folder-document, document-version and document-bag operation
 * classes, each run against the database that DataBaseTest clears. Every test writes through an
 * Imp class and reads back through the same class, checking names, dates, counts and flags at each
 * step. Where the class under test expects rows it does not create itself, the test inserts them
 * with raw SQL through Db first. Each class works with its own table set (Tb_Folder, Document,
 * Tb_Document), so the seed goes into the table that class reads. Later asserts depend on the
 * state left by earlier calls, so the steps within a test must keep their order.
 */
using System;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using Xunit;

namespace SeldeNor.OperateImp.Tests
{
    public class FolderTests : DataBaseTest
    {
        /// <summary>
        /// Builds an unsaved folder with a fixed creation time, so the date read back can be
        /// compared exactly.
        /// </summary>
        private static FolderProperty NewFolder(string id, string name, string parentID)
        {
            FolderProperty folder = new FolderProperty(id);
            folder.Name = name;
            folder.ParentID = parentID;
            folder.CreateDate = new DateTime(2024, 3, 1, 9, 30, 0);
            folder.CreateUser = "管理员";
            return folder;
        }

        [Fact]
        public void FolderTreeRoundTrip()
        {
            ImpFolderOperate imp = new ImpFolderOperate();
            Assert.True(imp.CreateFolder(NewFolder("f1", "合同", "")));
            Assert.True(imp.CreateFolder(NewFolder("f2", "2024年", "f1")));
            Assert.True(imp.CreateFolder(NewFolder("f3", "归档", "")));
            // The expected 4 is one more than the three folders created here, so the fresh
            // database already holds one folder row.
            Assert.Equal(4, imp.GetFolderCount());
            Assert.True(imp.IsExistSubFolder("f1"));
            // ImpFolderOperate takes the parent ID first and the name second. This is the reverse
            // of FolderProxy.GetFolderIDForName.
            Assert.Equal("f2", imp.GetFolderIDForName("f1", "2024年"));

            FolderProperty read = imp.GetFolderInfo("f1", enmFolderSort.ByName);
            Assert.Equal("合同", read.Name);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), read.CreateDate);
            Assert.Equal(1, imp.GetSubFolderCount("f1"));

            read.Name = "合同文件";
            Assert.True(imp.UpdateFolder(read));
            // Setting a colour value on f1 is what makes GetFolderFlagCount return 1.
            Assert.True(imp.UpdateFoderColorValue("f1", 1));
            Assert.Equal(1, imp.GetFolderFlagCount());
            Assert.Equal("合同文件", imp.GetFolderInfo("f1", enmFolderSort.Default).Name);

            Assert.True(imp.MoveFolder("f2", "f3"));
            // Moving f2 under f3 leaves f1 with no children, so IsExistSubFolder now turns false.
            Assert.False(imp.IsExistSubFolder("f1"));
            Assert.True(imp.DeleteFolder("f2"));
            Assert.False(imp.IsExistFolder("f2"));
            // Deleting f2 takes the count from 4 back to 3.
            Assert.Equal(3, imp.GetFolderCount());
        }
    }

    public class FolderDocumentTests : DataBaseTest
    {
        [Fact]
        public void DocumentInFolderRoundTrip()
        {
            // ImpFolderDocOperate needs existing folder rows, so the two folders are inserted
            // directly instead of being created through ImpFolderOperate.
            Db.ExecuteUpdateSql(new[] { "insert into Tb_Folder(FolderID,FolderName,ParentID,CreateDate) values('f1','合同','','2024-01-02 08:00:00')",
                                        "insert into Tb_Folder(FolderID,FolderName,ParentID,CreateDate) values('f2','备份','','2024-01-02 08:00:00')" });
            ImpFolderDocOperate imp = new ImpFolderDocOperate();
            DocumentProperty doc = new DocumentProperty("d1", "合同.doc");
            doc.Name = "合同.doc";
            doc.ParentID = "f1";
            doc.Title = "采购合同";
            doc.DocumentType = "doc";
            doc.CurrentVerID = "v1";
            doc.Size = "2048";
            doc.CreateDate = doc.ModifyDate = new DateTime(2024, 2, 3, 10, 0, 0);
            // A default ObjectStoreArea is enough here because only database rows are checked, not
            // stored files.
            Assert.True(imp.CreateNewDocument(doc, new ObjectStoreArea()));
            Assert.True(imp.FolderIsExistDocument("d1", "f1"));
            Assert.Equal("合同.doc", imp.GetFolderDocName("d1"));

            FolderDocumentProperty folder = imp.GetFolderDocInfo("f1", enmFolderSort.SortByName);
            Assert.Equal("合同", folder.Name);
            Assert.Equal(1, folder.DocumentsCount);
            // An unknown folder ID gives null rather than an empty folder.
            Assert.Null(imp.GetFolderDocInfo("f9", enmFolderSort.SortByName));

            // Copies d1 into f2 under the new document ID d2 and version ID v2. The next asserts
            // expect the copy to read back with the source's name, not the name passed here.
            Assert.True(imp.CopyDocument("d1", "f2", "d2", "v2", "卷1", "合同副本.doc"));
            Assert.Equal(1, imp.GetDocumentCount("f2"));
            Assert.Equal("合同.doc", imp.GetFolderDocName("d2"));

            Assert.True(imp.LinkDocument("d1", "f2"));
            Assert.Equal(1, imp.GetLinkDocumentCount());
            Assert.True(imp.DeleteDocumentLink("d1", "f2"));
            Assert.Equal(0, imp.GetLinkDocumentCount());

            // After the move, f2 holds the copy d2 and d1 itself, hence the expected count of 2.
            Assert.True(imp.MoveDocument("d1", "f2"));
            Assert.Equal(2, imp.GetDocumentCount("f2"));
            Assert.True(imp.DeleteDocument("d1"));
            // Deleting a document also removes its version rows, which is checked with a raw count
            // on Tb_DocumentVer.
            Assert.Equal(0, Count("select count(*) from Tb_DocumentVer where DocumentID='d1'"));
            Assert.True(imp.DeleteAllDocument("f2"));
            Assert.Equal(0, imp.GetDocumentCount("f2"));
        }
    }

    public class DocumentTests : DataBaseTest
    {
        /// <summary>
        /// Each call returns a fresh 4096-size version for d1, so the two check-ins below are
        /// separate objects with equal content.
        /// </summary>
        private static FileVersionProperty NewVersion()
        {
            FileVersionProperty version = new FileVersionProperty();
            version.DocumentID = "d1";
            version.Name = "报告.doc";
            version.FileType = "doc";
            version.Size = "4096";
            version.CreateDate = version.ModifyDate = new DateTime(2024, 4, 5, 6, 7, 8);
            return version;
        }

        [Fact]
        public void DocumentVersionsAndCheckOut()
        {
            // The Document row starts with size '10'. The asserts below show that check-in
            // replaces it with the version's size.
            Db.ExecuteUpdateSql(new[] { "insert into Document(ID,FolderID,wzh_sName,Title,CreateDate,dModifyDate,FileType,Size) values('d1','f1','报告','年度报告','2024-01-02 08:00:00','2024-01-02 08:00:00','doc','10')" });
            ImpDocOperate imp = new ImpDocOperate();
            FileVersionProperty version = NewVersion();
            Assert.True(imp.CheckInDocument(version));
            Assert.True(imp.CheckInDocument(NewVersion()));
            // Each check-in adds a version, so two check-ins give a highest version number of 2.
            Assert.Equal(2, imp.GetMaxVersionNo("d1"));
            // 4096 + 4096 = 8192. The total counts the sizes of both checked-in versions, and the
            // seeded size of 10 is not included.
            Assert.Equal(8192, imp.GetAllFileSize());

            // The name comes from the wzh_sName column and the parent from FolderID.
            DocumentProperty doc = imp.GetDocumentInfoHasParentID("d1");
            Assert.Equal("报告", doc.Name);
            Assert.Equal("f1", doc.ParentID);
            Assert.Equal("4096", doc.Size);

            Assert.True(imp.CheckOutDocument("d1"));
            Assert.True(imp.DocumentIsCheckOut("d1"));
            Assert.True(imp.UndoCheckOutDocument("d1"));
            Assert.False(imp.DocumentIsCheckOut("d1"));

            version.PageCount = 3;
            // Setting the current version copies its PageCount of 3 onto the document, which
            // GetDocumentInfo then returns.
            Assert.True(imp.SetDocumentCurrentVersion(version));
            Assert.Equal(3, imp.GetDocumentInfo("d1").PageCount);
            Assert.True(imp.UpdateDocColorValue("d1", 2));
            Assert.Equal(2, imp.GetDocumentInfo("d1").ColorValue);

            Assert.Equal(1, imp.GetDocumentCount());
            Assert.True(imp.DeleteAllDocument());
            Assert.False(imp.IsExistDocument("d1"));
        }
    }

    public class DocumentBagTests : DataBaseTest
    {
        [Fact]
        public void DocumentBagRoundTrip()
        {
            ImpDocBagOperate imp = new ImpDocBagOperate();
            // Created as a UserDefine bag with creator 张三, so it appears in the user-defined
            // listing below.
            DocumentBag bag = new DocumentBag("b1", "待办", "本周要处理的文档", "张三", enmDocumentBagType.UserDefine, "");
            Assert.True(imp.CreateDocumentBag(bag));
            Assert.True(imp.IsExistDocumentBag("b1"));
            Assert.Equal("待办", imp.GetDocBagName("b1"));

            // The bag only stores document IDs, and the document's name comes from Tb_Document, so
            // the row is seeded before AddDocument.
            Db.ExecuteUpdateSql(new[] { "insert into Tb_Document(DocumentID,DocumentName,FolderID) values('d1','合同.doc','f1')" });
            Assert.True(imp.AddDocument("d1", "b1"));
            Assert.True(imp.IsExistDocument("d1", "b1"));
            DocumentBag read = imp.GetDocBagInfo("b1");
            Assert.Equal("合同.doc", read[0].Name);
            Assert.Equal("张三", read.CreateUser);
            Assert.Equal("本周要处理的文档", read.Description);
            Assert.Equal(1, read.DocumentsCount);
            Assert.Single(imp.GetAllUserDefineDocBagInfoNoContainDocs());
            // Passing the type name as text finds the bag created with
            // enmDocumentBagType.UserDefine.
            Assert.Equal("b1", imp.GetDocBagInfoNoContainDocs("UserDefine").ID);

            bag.Name = "已办";
            Assert.True(imp.UpdateDocumentBag(bag));
            // The rename through UpdateDocumentBag shows up in the listing without the bag having
            // to be re-read.
            Assert.Equal("已办", imp.GetAllDocBagInfoNoContainDocs()[0].Name);
            Assert.True(imp.DeleteDocument("d1", "b1"));
            Assert.False(imp.IsExistDocument("d1", "b1"));
            Assert.True(imp.DeleteDocumentBag("b1"));
            Assert.False(imp.IsExistDocumentBag("b1"));
        }
    }
}
