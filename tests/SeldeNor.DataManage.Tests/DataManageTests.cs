/*
 * Tests backup, clear and restore of the data management form by running a separate test driver
 * under mono in a fresh copy of the build output. Test data is created and read in a second
 * AppDomain whose base directory is that copy. The constructor copies the top-level build files
 * plus Data/DataConfig.sql, and Dispose deletes the whole copy. InApp passes the folder id in and
 * the result out through AppDomain data slots named "folder" and "result". NewContract,
 * ReadContract and ReadRoot are static, so the delegate carries no test instance into the other
 * domain.
 */
using System;
using System.Diagnostics;
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using Xunit;

namespace SeldeNor.DataManage.Tests
{
    /// <summary>
    /// 在新建的临时程序目录中由宿主程序打开 FRM_Main、执行按钮事件；数据库由结构脚本新建
    /// </summary>
    public class DataManageTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a class instance for each test, so each test gets its own GUID-named
        /// program folder.
        /// </summary>
        private readonly string app = Path.Combine(Path.GetTempPath(), "SeldeNor-DM-" + Guid.NewGuid().ToString("N"));
        private readonly string backup;

        public DataManageTests()
        {
            backup = Path.Combine(app, "备份");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(app, "Data"));
            Directory.CreateDirectory(backup);
            foreach (string file in Directory.GetFiles(bin))
            {
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            }
            // Directory.GetFiles is not recursive, so the schema script in the Data subfolder is
            // copied separately.
            File.Copy(Path.Combine(bin, "Data", "DataConfig.sql"), Path.Combine(app, "Data", "DataConfig.sql"));
        }

        public void Dispose()
        {
            Directory.Delete(app, true);
        }

        /// <summary>
        /// 运行宿主程序，返回它打印的消息框内容
        /// </summary>
        private string Run(params string[] args)
        {
            // Every argument is wrapped in double quotes and joined with spaces, so an empty value
            // such as "txtBackupPath=" still arrives as one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "SeldeNor.DataManage.TestDriver.exe \"" + string.Join("\" \"", args) + "\"");
            start.WorkingDirectory = app;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process process = Process.Start(start))
            {
                // On timeout the process is killed, and the following assert fails with whatever
                // the driver printed as its message.
                bool exited = process.WaitForExit(60000);
                if (!exited)
                {
                    process.Kill();
                }
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(exited, output);
                return output;
            }
        }

        /// <summary>
        /// 在程序目录的应用程序域中执行，返回 result 的值
        /// </summary>
        private object InApp(CrossAppDomainDelegate body, object folderId = null)
        {
            // Each call gets a new domain based at the copied folder, and finally unloads it, so
            // the next call starts fresh.
            AppDomain domain = AppDomain.CreateDomain("SeldeNor", null, new AppDomainSetup { ApplicationBase = app });
            try
            {
                domain.SetData("folder", folderId);
                domain.DoCallBack(body);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void NewContract()
        {
            FolderProperty folder = new FolderProperty { Name = "合同", ParentID = "", ObjectType = enmObjectType.eDocumentFolder };
            FolderProxy.CreateFolder(folder);
            string source = Path.Combine(FileManager.ApplicationPath, "采购合同.txt");
            File.WriteAllText(source, "第一条");
            DocumentProperty doc = new DocumentProperty { Name = "采购合同", Title = "采购合同", DocumentType = ".txt", Size = "9", ParentID = folder.ID };
            FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
            AppDomain.CurrentDomain.SetData("result", folder.ID);
        }

        private static void ReadContract()
        {
            string text = "";
            // Only when there is exactly one document and two folders (the contract's folder plus
            // the root, which the clear test shows remains) is the document's text read.
            if (DocumentProxy.GetDocumentCount() == 1 && FolderProxy.GetFolderCount() == 2)
            {
                DocumentProperty doc = FolderDocumentProxy.GetFolderDocument((string)AppDomain.CurrentDomain.GetData("folder"))[0];
                text = File.ReadAllText(FileManager.GetDocumentStoreRootPath(doc) + FileManager.GetDocumentName(doc));
            }
            // Result format is documents/folders:text, for example "1/2:第一条" when intact and
            // "0/1:" after clearing.
            AppDomain.CurrentDomain.SetData("result", DocumentProxy.GetDocumentCount() + "/" + FolderProxy.GetFolderCount() + ":" + text);
        }

        [Fact]
        public void Backup_Clear_Restore_BringsDocumentsBack()
        {
            object folderId = InApp(NewContract);
            Assert.Equal("1/2:第一条", InApp(ReadContract, folderId));

            Assert.Contains("MSG:拷贝完毕！", Run("txtBackupPath=" + backup, "btnDataBackup_Click"));
            // The backup folder must contain exactly one subdirectory, holding SeldeNor.mdb and an
            // FMS folder with one subdirectory.
            string dated = Assert.Single(Directory.GetDirectories(backup));
            Assert.True(File.Exists(Path.Combine(dated, "SeldeNor.mdb")));
            Assert.Single(Directory.GetDirectories(Path.Combine(dated, "FMS")));

            Assert.Contains("MSG:执成完毕！", Run("chkClearFolders=true", "btnDataClear_Click"));
            Assert.Equal("0/1:", InApp(ReadContract, folderId));

            // The only backup made is at index 0 of the restore list.
            Assert.Contains("MSG:拷贝完毕！", Run("lstRevertPath=0", "btnDataRevert_Click"));
            Assert.Equal("1/2:第一条", InApp(ReadContract, folderId));
        }

        private static void ReadRoot()
        {
            AppDomain.CurrentDomain.SetData("result", FolderProxy.GetFolderProperty("root").Name + "/" + FolderProxy.GetFolderCount());
        }

        /// <summary>
        /// 清空（删除所有文件，或删除所有目录包括文件）保留文件夹树的根
        /// </summary>
        [Fact]
        public void Clear_KeepsFolderTreeRoot()
        {
            // Each pass adds a contract to the same data, then clears with one of the two options.
            foreach (string clear in new[] { "chkClearDocs=true", "chkClearFolders=true" })
            {
                InApp(NewContract);
                Assert.Contains("MSG:执成完毕！", Run(clear, "btnDataClear_Click"));
                Assert.Equal("文件夹/1", InApp(ReadRoot));
            }
        }

        [Fact]
        public void Backup_EmptyPath_Refused()
        {
            Assert.Equal("MSG:请选择备份保存的路径！", Run("txtBackupPath=", "btnDataBackup_Click").Trim());
            Assert.Empty(Directory.GetFileSystemEntries(backup));
            // ReadAllText also requires AppINI.dat to exist after the refused run.
            Assert.Equal("", File.ReadAllText(Path.Combine(app, "AppINI.dat")));
        }
    }
}
