/*
 * Runs a test delegate in a new application domain whose base directory is a fresh temporary
 * folder. That folder holds copies of the test assemblies and the DataConfig.sql script but no
 * database file. When the run ends, the domain is unloaded and the folder is deleted.
 */
using System;
using System.IO;

namespace SeldeNor.OperateProxy.Tests
{
    /// <summary>
    /// 在新建的临时程序目录中运行测试：独立的应用程序域以它为程序目录，数据库（Data\DataConfig.mdb）由结构脚本新建，存储区也在其中
    /// </summary>
    internal static class AppFolder
    {
        public static void Run(CrossAppDomainDelegate test)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The GUID in "N" form gives each run its own folder, so parallel or leftover runs
            // never share files.
            string app = Path.Combine(Path.GetTempPath(), "SeldeNor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "Data"));
            foreach (string dll in Directory.GetFiles(bin, "*.dll"))
            {
                File.Copy(dll, Path.Combine(app, Path.GetFileName(dll)));
            }
            File.Copy(Path.Combine(bin, "Data", "DataConfig.sql"), Path.Combine(app, "Data", "DataConfig.sql"));
            AppDomain domain = AppDomain.CreateDomain("SeldeNor", null, new AppDomainSetup { ApplicationBase = app });
            try
            {
                // Body is serializable so it can be passed into the new domain, where Run is then
                // executed.
                domain.DoCallBack(new Body(test).Run);
            }
            finally
            {
                // Unloading first releases the domain's hold on the copied assemblies and data
                // files, so the folder can be deleted.
                AppDomain.Unload(domain);
                Directory.Delete(app, true);
            }
        }

        /// <summary>
        /// 在测试的应用程序域中执行，失败信息以普通异常带回
        /// </summary>
        [Serializable]
        private class Body
        {
            private readonly CrossAppDomainDelegate test;

            public Body(CrossAppDomainDelegate test) { this.test = test; }

            public void Run()
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    // The text of the failure, including its stack trace, travels back as a plain
                    // Exception, so the exception's own type does not need to be known in the
                    // calling domain.
                    throw new Exception(ex.ToString());
                }
            }
        }
    }
}
