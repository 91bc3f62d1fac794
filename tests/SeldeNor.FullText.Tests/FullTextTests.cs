/*
 * End-to-end full-text indexing tests against a fresh database, store area and index. The static
 * constructor deletes all three once. Each test instance then creates its own folder, stores
 * documents into it through the operate proxies, calls the LuceneNet indexing methods directly,
 * and checks which document IDs SearchProxy.IndexSearch returns. Documents are stored before
 * CreateIndexDB or AutoIndexDocs runs. Content changes are marked with ModifyFullIndex before
 * AutoIndexDocs picks them up.
 */
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Search;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace SeldeNor.FullText.Tests
{
    /// <summary>
    /// 全文索引：入库的文档由服务的定时索引（SeldeNor.OperateProxy.LuceneNet）编入索引，客户端用 SearchProxy.IndexSearch 检索
    /// </summary>
    public class FullTextTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder named 合同,
        /// created by the instance constructor.
        /// </summary>
        private readonly FolderProperty folder;

        /// <summary>
        /// Runs once, before the first instance exists, so the deletions happen before any folder
        /// is created. Later tests in the class share whatever earlier tests stored.
        /// </summary>
        static FullTextTests()
        {
            //新的数据库（由结构脚本建立）、存储区与索引，各测试在其中用各自的目录与文字
            FileManager.DeleteFile(Path.Combine(FileManager.ApplicationPath, "Data", "DataConfig.mdb"));
            FileManager.DeleteFolder(Path.Combine(FileManager.ApplicationPath, "FMS"));
            FileManager.DeleteFolder(FileManager.ApplicationIndexsPath);
        }

        public FullTextTests()
        {
            folder = new FolderProperty();
            folder.Name = "合同";
            folder.ParentID = "";
            folder.ObjectType = enmObjectType.eDocumentFolder;
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
        }

        private DocumentProperty NewDocument(string name, string type, byte[] content)
        {
            // The source file is named by joining the name and the extension, so 年报 with .pdf
            // gives 年报.pdf in the application directory.
            string source = Path.Combine(FileManager.ApplicationPath, name + type);
            File.WriteAllBytes(source, content);
            DocumentProperty doc = new DocumentProperty();
            doc.Name = name;
            doc.Title = name;
            doc.DocumentType = type;
            doc.Size = content.Length.ToString();
            doc.ParentID = folder.ID;
            // rm.Message is passed to the assertion so that a failed store reports the proxy's
            // reason.
            ReturnMessage rm = FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
            Assert.True(rm.ReturnResult, rm.Message);
            return doc;
        }

        private DocumentProperty NewTextDocument(string name, string text)
        {
            // Encoding.Default is used here and in ChangeText, so the first content and the later
            // rewrite encode the Chinese text the same way.
            return NewDocument(name, ".txt", System.Text.Encoding.Default.GetBytes(text));
        }

        /// <summary>
        /// 修改文档文件的内容，并像客户端打开文档后那样标记文档需重新索引
        /// </summary>
        private static void ChangeText(DocumentProperty doc, string text)
        {
            // The stored copy is overwritten at its store path without going through the proxies.
            // The index does not change until the document is marked for reindexing.
            File.WriteAllText(FileManager.GetDocumentStoreFilePath(doc), text, System.Text.Encoding.Default);
            DocumentProxy.ModifyFullIndex(doc, false);
        }

        private static string[] Found(string text)
        {
            // Returns the DocID of every hit in result order, so each assertion checks the exact
            // set of matching documents.
            return SearchProxy.IndexSearch(text).ConvertAll(hit => hit.DocID).ToArray();
        }

        [Fact]
        public void Documents_IndexedFoundReindexedAndDroppedWithTheirFolder()
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // Builds a one-page PDF of 595 by 842 points with English text in Helvetica. The
            // indexer therefore has to extract text from PDF content, not only from plain text
            // files.
            builder.AddPage(595, 842).AddText("annual turnover report", 12, new PdfPoint(25, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            DocumentProperty pdf = NewDocument("年报", ".pdf", builder.Build());
            DocumentProperty txt = NewTextDocument("采购合同", "第一条 货款分两期付清");

            // After CreateIndexDB, 货款 matches only the text file and turnover matches only the
            // PDF.
            LuceneNet.CreateIndexDB();
            Assert.Equal(new[] { txt.ID }, Found("货款"));
            Assert.Equal(new[] { pdf.ID }, Found("turnover"));
            // A hit also carries the name of the folder that holds the document.
            Assert.Equal("合同", SearchProxy.IndexSearch("turnover")[0].FolderName);

            // After the rewrite and AutoIndexDocs, the old term must be gone and the new term must
            // give exactly one hit. The document's entry is replaced and no second entry is added.
            ChangeText(txt, "第一条 违约金");
            LuceneNet.AutoIndexDocs();
            Assert.Empty(Found("货款"));
            Assert.Equal(new[] { txt.ID }, Found("违约金"));

            // Once the folder is deleted, AutoDeleteFailureIndexDocs must drop the index entries
            // of both documents that were in it.
            Assert.True(FolderProxy.DeleteFolder(folder).ReturnResult);
            LuceneNet.AutoDeleteFailureIndexDocs();
            Assert.Empty(Found("违约金"));
            Assert.Empty(Found("turnover"));
        }

        [Fact]
        public void StaleWriteLock_ClearedThenIndexingResumes()
        {
            DocumentProperty txt = NewTextDocument("通知", "放假安排");
            LuceneNet.CreateIndexDB();
            // An empty write.lock is left in the index directory before the change is indexed.
            string writeLock = Path.Combine(FileManager.ApplicationIndexsPath, "write.lock");
            File.WriteAllText(writeLock, "");

            ChangeText(txt, "值班安排");
            // The first AutoIndexDocs run must remove the lock file but does not yet make the
            // change searchable. The second run indexes it, so 值班 is then found.
            LuceneNet.AutoIndexDocs();
            Assert.False(File.Exists(writeLock));
            Assert.Empty(Found("值班"));

            LuceneNet.AutoIndexDocs();
            Assert.Equal(new[] { txt.ID }, Found("值班"));
        }
    }
}
