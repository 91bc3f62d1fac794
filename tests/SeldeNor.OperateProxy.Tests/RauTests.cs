/*
 * Checks the trial-edition limits inside AppFolder.Run. Documents and folders are created one at a
 * time, and before each one the matching AU check must pass. Once the limit is reached the check
 * must fail, and AU.ErrorMsg must name the limit. NewFolder and NewDocument assert that each
 * creation succeeds, so a failure inside a loop points at the creation and not at the limit check.
 */
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using Xunit;

namespace SeldeNor.OperateProxy.Tests
{
    /// <summary>
    /// 没有注册时以试用版运行：文档数、文件夹数到上限后不能再添加
    /// </summary>
    public class RauTests
    {
        private static FolderProperty NewFolder(string name)
        {
            // Creates a top-level folder (empty ParentID) of document-folder type. The returned
            // object is the parent whose ID NewDocument reads.
            FolderProperty folder = new FolderProperty();
            folder.Name = name;
            folder.ParentID = "";
            folder.ObjectType = enmObjectType.eDocumentFolder;
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            return folder;
        }

        /// <summary>
        /// Names run 扫描0, 扫描1 and so on, so every document in the loop has a distinct name and
        /// title.
        /// </summary>
        private static void NewDocument(FolderProperty folder, string source, int i)
        {
            DocumentProperty doc = new DocumentProperty();
            doc.Name = "扫描" + i;
            doc.Title = doc.Name;
            doc.DocumentType = ".txt";
            doc.Size = "1";
            doc.ParentID = folder.ID;
            // The final argument is i == 0, so only the first document of the loop passes true.
            Assert.True(FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), i == 0).ReturnResult);
        }

        [Fact]
        public void Trial_DocumentsUpToLimit_ThenRefused()
        {
            AppFolder.Run(() =>
            {
                Assert.Equal(eSystemEdition.试用版, AU.SystemEdition);
                FolderProperty folder = NewFolder("扫描件");
                string source = Path.Combine(FileManager.ApplicationPath, "page.txt");
                File.WriteAllText(source, "1");
                // The loop runs exactly lMaxDocumentCount times, with a check before each
                // creation. With a limit of 3, documents 0, 1 and 2 pass their checks, and the
                // fourth check at the next assertion fails.
                for (int i = 0; i < AU.lMaxDocumentCount; i++)
                {
                    Assert.True(AU.AddScanFileCheckSystemRegister());
                    NewDocument(folder, source, i);
                }
                Assert.False(AU.AddScanFileCheckSystemRegister());
                // The message is expected to contain the limit followed by 个文档, for example "3个文档"
                // when the limit is 3.
                Assert.Contains(AU.lMaxDocumentCount + "个文档", AU.ErrorMsg);
                // The general registration check is expected to fail too once the document count
                // is at the limit.
                Assert.False(AU.CheckSystemRegister());
            });
        }

        [Fact]
        public void Trial_FoldersUpToLimit_ThenRefused()
        {
            AppFolder.Run(() =>
            {
                // Starts at 1 because the root is counted. With a limit of N, N-1 folders are
                // added, which brings the total to N before the refused check.
                for (int i = 1; i < AU.lMaxFolderCount; i++) // 新库中已有文件夹树的根
                {
                    Assert.True(AU.AddFlagFolderCheckSystemRegister());
                    NewFolder("文件夹" + i);
                }
                Assert.False(AU.AddFlagFolderCheckSystemRegister());
                Assert.Contains(AU.lMaxFolderCount + "个文件夹", AU.ErrorMsg);
            });
        }
    }
}
