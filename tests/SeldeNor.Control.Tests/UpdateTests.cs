/*
 * Runs the real Update.exe under mono against a local directory acting as the update server. It
 * checks that a file older than its server manifest entry is replaced and stamped with the
 * manifest time, and that a second run then exits. StartUpdater launches each run through setsid,
 * and finally kills each started process group whether or not the assertions passed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 升级程序 Update.exe：按升级目录的清单下载较新的文件
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// 在程序目录中另起一个进程组运行升级程序（它再启动的程序也在组中，结束时一并结束）
        /// </summary>
        private static Process StartUpdater(string app)
        {
            // setsid makes the started process lead a new process group whose id equals its pid,
            // and the group kill below relies on this.
            return Process.Start(new ProcessStartInfo("setsid", "mono Update.exe") { WorkingDirectory = app, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        /// <summary>
        /// 较新的文件替换程序目录中的文件并取清单中的时间，之后再运行的升级程序（更新后启动的客户端所启动的）找不到要更新的文件即退出
        /// </summary>
        [Fact]
        public void Updater_ReplacesNewerFile_NextRunFindsNothing()
        {
            AppFolder.Run(() =>
            {
                string app = AppDomain.CurrentDomain.BaseDirectory;
                string server = Path.Combine(app, "UpdateServer");
                Directory.CreateDirectory(server);
                DateTime serverTime = new DateTime(2026, 12, 1, 8, 0, 0);
                File.WriteAllText(Path.Combine(server, "upd_test.txt"), "server v2");
                File.WriteAllText(Path.Combine(server, "UpdateList.xml"), "<AutoUpdater><Files><File name=\"upd_test.txt\"><FileName>upd_test.txt</FileName><Version></Version><LastModify>"
                    + serverTime.ToString("yyyy-MM-dd HH:mm:ss") + "</LastModify></File></Files></AutoUpdater>");
                // The local manifest only holds the server directory as a file URI; the server
                // manifest lists upd_test.txt with an empty Version and a LastModify time.
                File.WriteAllText(Path.Combine(app, "UpdateList.xml"), "<AutoUpdater><Updater><Url>" + new Uri(server).AbsoluteUri + "</Url></Updater></AutoUpdater>");
                string local = Path.Combine(app, "upd_test.txt");
                File.WriteAllText(local, "local v1");
                // The local copy is dated well before the server time, so the updater treats it as
                // older.
                File.SetLastWriteTimeUtc(local, new DateTime(2020, 1, 1));

                Process first = StartUpdater(app);
                Process next = null;
                try
                {
                    // Polls every 100 ms for up to 600 tries, about 60 seconds, until both the
                    // content and the timestamp match; the asserts that follow then report
                    // whichever did not.
                    for (int i = 0; i < 600 && (File.ReadAllText(local) != "server v2" || File.GetLastWriteTimeUtc(local) != serverTime); i++) Thread.Sleep(100);
                    Assert.Equal("server v2", File.ReadAllText(local));
                    Assert.Equal(serverTime, File.GetLastWriteTimeUtc(local));
                    // The second run finds nothing newer, and it must exit on its own within 60
                    // seconds with exit code 1.
                    next = StartUpdater(app);
                    Assert.True(next.WaitForExit(60000));
                    Assert.Equal(1, next.ExitCode);
                }
                finally
                {
                    foreach (Process updater in new[] { first, next })
                    {
                        // "kill -KILL -- -pid" signals the whole process group; next is still null
                        // if the test failed before starting it.
                        if (updater != null) Process.Start(new ProcessStartInfo("kill", "-KILL -- -" + updater.Id) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
                    }
                }
            });
        }
    }
}
