/*
 * Runs test steps in a throwaway copy of the test output directory. Run copies the output files,
 * except those whose relative path starts with Log or ends in .mdb, into a new temp folder. It
 * then runs each step in its own application domain based on that folder, unloads the domain after
 * the step, and deletes the folder at the end. Body carries a step across the domain boundary and
 * points GeneralFunction.ApplicationPath at the new base before calling it. Dismissing and Field
 * are helpers that steps call inside the domain.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 在新建的临时程序目录中运行测试：复制测试目录下的程序集与设置文件（数据库由结构脚本新建），
    /// 每一步在以它为程序目录的新应用程序域中执行，后一步读到的设置只能来自文件
    /// </summary>
    internal static class AppFolder
    {
        public static void Run(params CrossAppDomainDelegate[] steps)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The GUID in N form (32 hex digits, no hyphens) gives each run its own folder name
            // under the system temp path.
            string app = Path.Combine(Path.GetTempPath(), "SeldeNor-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // The relative name is taken by cutting the bin prefix, so subfolders are
                // recreated at the same relative place under app.
                string name = file.Substring(bin.Length).TrimStart('/');
                if (name.StartsWith("Log") || name.EndsWith(".mdb")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(app, name)));
                File.Copy(file, Path.Combine(app, name));
            }
            try
            {
                foreach (CrossAppDomainDelegate step in steps)
                {
                    // A fresh domain per step means static fields set by one step are gone in the
                    // next; only what a step writes to disk reaches the following step.
                    AppDomain domain = AppDomain.CreateDomain("SeldeNor", null, new AppDomainSetup { ApplicationBase = app + "/" });
                    try
                    {
                        domain.DoCallBack(new Body(step).Run);
                    }
                    finally
                    {
                        // Unloading in finally means a failing step still has its domain unloaded
                        // before the next step or the folder deletion.
                        AppDomain.Unload(domain);
                    }
                }
            }
            finally
            {
                // The recursive delete removes the copies and anything the steps wrote, and it
                // runs even when a step throws.
                Directory.Delete(app, true);
            }
        }

        /// <summary>
        /// 在测试的应用程序域中执行（程序目录如 Program.Main 所设），失败信息以普通异常带回
        /// </summary>
        [Serializable]
        private class Body
        {
            private readonly CrossAppDomainDelegate step;

            public Body(CrossAppDomainDelegate step) { this.step = step; }

            public void Run()
            {
                try
                {
                    GeneralFunction.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
                    step();
                }
                catch (Exception ex)
                {
                    // ex.ToString() carries the type, message and inner stack as text, so the
                    // calling domain only has to rebuild a plain Exception and not the step's own
                    // exception type.
                    throw new Exception(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 执行 action，期间弹出的提示框自动关闭，返回各提示框的文字
        /// </summary>
        public static string Dismissing(Action action)
        {
            string texts = "";
            // A Windows Forms timer ticks on this thread's message loop, so its handler still runs
            // while action is blocked inside a modal dialog's loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // OpenForms is copied first because closing a form changes the collection while it
                // is being enumerated.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    // Only forms with a private instance field named msgbox_text count as message
                    // boxes; other open forms are left alone.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        // Each text ends with a newline, so the result is an empty string when no
                        // message box appeared.
                        texts += text.GetValue(form) + "\n";
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }

        /// <summary>
        /// 窗体上设计器生成的私有控件
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            // GetField with NonPublic and Instance does not find private fields declared on a base
            // type; a missing name gives null, and GetValue on it throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
