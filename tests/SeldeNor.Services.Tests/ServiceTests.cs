/*
 * Gives each test a clean state. The constructor and Dispose both call Reset, which closes the
 * static connection held in ImpDataBase and then deletes the database file, the update files and
 * the Indexs and FMS folders under the output directory. XDG_DESKTOP_DIR is pointed at a unique
 * temporary directory, so the quick-save folder the services create lands there. The two service
 * tests call OnStart through reflection, store a document, run the timer handler once and search
 * for the document's text. The theory compares a server update list with a local one.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Search;
using Xunit;

namespace SeldeNor.Services.Tests
{
    /// <summary>
    /// 每个测试用按结构脚本新建的数据库，桌面（快存文件夹所在）指向临时目录
    /// </summary>
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// The test output directory, where the database, the update lists and the index folders
        /// are expected.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens, so every test instance gets its
        /// own desktop path. The directory is created later, which is why Dispose checks that it
        /// exists.
        /// </summary>
        private readonly string desktop = Path.Combine(Path.GetTempPath(), "SeldeNor-" + Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            Reset();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
        }

        public void Dispose()
        {
            Reset();
            if (Directory.Exists(desktop)) Directory.Delete(desktop, true);
        }

        private static void Reset()
        {
            // The field is private and static, so it is read through reflection. It is disposed
            // first so that the database file is not held open when it is deleted on the next
            // line.
            IDisposable con = typeof(ImpDataBase).GetField("con", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as IDisposable;
            if (con != null) con.Dispose();
            // File.Delete does not throw when the file is missing, so Reset also works on a first
            // run.
            File.Delete(Path.Combine(Bin, "Data", "DataConfig.mdb"));
            foreach (string f in new[] { "UpdateList.xml", "ServerUpdateList.xml", "UpdateDescFlag.dll" }) File.Delete(Path.Combine(Bin, f));
            FileManager.DeleteFolder(Path.Combine(Bin, "Indexs"));
            FileManager.DeleteFolder(Path.Combine(Bin, "FMS"));
        }

        private static void Call(object target, string method, params object[] args)
        {
            // Finds the method by name among public and non-public instance methods. Overloads
            // with the same name raise AmbiguousMatchException, and an exception thrown by the
            // method arrives wrapped in TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// 服务启动后：桌面上有快存文件夹及其图标，数据库中有“Windows快存”目录记录；
        /// 入库一个文档，定时器执行一次后，全文检索能找到它
        /// </summary>
        private void AssertStartedThenIndexed(object service, string timerElapsed)
        {
            Assert.True(File.Exists(Path.Combine(desktop, "Windows快存", "desktop.ini")));
            Assert.True(File.Exists(Path.Combine(desktop, "Windows快存", "desktop.ico")));
            // The folder record is looked up by the fixed ID "windows-save-tempfolder".
            FolderProperty folder = FolderProxy.GetFolderProperty("windows-save-tempfolder");
            Assert.Equal("Windows快存", folder.Name);

            string source = Path.Combine(desktop, "会议纪要.txt");
            File.WriteAllText(source, "quarterly budget approved");
            DocumentProperty doc = new DocumentProperty();
            doc.Name = doc.Title = "会议纪要";
            doc.DocumentType = ".txt";
            doc.ParentID = folder.ID;
            Assert.True(FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true).ReturnResult);
            // The handler gets null for both the sender and the event arguments, so one indexing
            // pass runs synchronously on the test thread.
            Call(service, timerElapsed, null, null);
            // Exactly one hit is expected, and it must carry doc.ID. This relies on
            // CreateNewDocument having filled doc.ID.
            Assert.Equal(doc.ID, Assert.Single(SearchProxy.IndexSearch("budget")).DocID);
        }

        [Fact]
        public void OfficeService_OnStart_CreatesQuickSaveFolder_TimerIndexes()
        {
            // ServiceMain is found by name in the AppUpdater assembly. The true argument allows a
            // non-public constructor.
            ServiceBase service = (ServiceBase)Activator.CreateInstance(typeof(SeldeNor.Office.Service.AppUpdater).Assembly.GetType("SeldeNor.Office.Service.ServiceMain"), true);
            // The string array is wrapped in an object array. Passed alone, the empty string[]
            // would itself become the params array, OnStart would be invoked with no arguments,
            // and reflection would throw TargetParameterCountException.
            Call(service, "OnStart", new object[] { new string[0] });
            AssertStartedThenIndexed(service, "IndexTimer_Elapsed");
            Call(service, "OnStop");
        }

        [Fact]
        public void TelneDex_OnStart_CreatesQuickSaveFolder_TimerIndexes()
        {
            SeldeNor.Office.TelneDex.ServiceMain service = new SeldeNor.Office.TelneDex.ServiceMain();
            service.OnStart();
            AssertStartedThenIndexed(service, "timerindex_Elapsed");
            service.OnStop();
        }

        [Theory]
        [InlineData("2014-05-10", true)]
        [InlineData("2013-12-31", false)]
        public void UpdateCheck_WritesDescriptionWhenServerListNotOlder(string serverTime, bool written)
        {
            //升级服务器上的清单放在临时目录中，本地清单的 Url 指向它
            Directory.CreateDirectory(desktop);
            // The server list carries the theory's date, and the local list on the next line
            // carries 2014-04-20 with a file URI pointing at the temporary directory. 2014-05-10
            // is later, so the flag file is expected. 2013-12-31 is earlier, so no flag file is
            // expected.
            File.WriteAllText(Path.Combine(desktop, "UpdateList.xml"), "<AutoUpdater><Updater><LastUpdateTime>" + serverTime + "</LastUpdateTime></Updater><UpdateDescription>新版本说明</UpdateDescription></AutoUpdater>");
            File.WriteAllText(Path.Combine(Bin, "UpdateList.xml"), "<AutoUpdater><Updater><Url>" + new Uri(desktop).AbsoluteUri + "</Url><LastUpdateTime>2014-04-20</LastUpdateTime></Updater></AutoUpdater>");
            SeldeNor.Office.Service.AppUpdater.GetAppFilesUpdateDesc();
            string flag = Path.Combine(Bin, "UpdateDescFlag.dll");
            Assert.Equal(written, File.Exists(flag));
            // The flag file is expected to hold the UpdateDescription text unchanged.
            if (written) Assert.Equal("新版本说明", File.ReadAllText(flag));
        }
    }
}
