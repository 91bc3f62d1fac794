/*
 * Test harness for the WinForms client. Run copies the test output directory into a new temporary
 * folder and creates an AppDomain rooted there. It executes the test inside that domain through
 * the serializable Body, then unloads the domain and deletes the folder. Inside the domain, Body
 * sets both ApplicationPath values and starts a timer that answers message boxes and records their
 * text in Messages, which tests assert on. NewMain opens the main window the way start-up does.
 * Field and Invoke reach private fields and handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SeldeNor.Office.Tests
{
    /// <summary>
    /// 在新建的临时程序目录（本测试输出目录的全部文件：程序、配置、数据库结构脚本）的应用程序域中运行，
    /// 像 Program.Main 那样设置程序目录后建立主窗口；弹出的消息框记下内容并关闭
    /// </summary>
    internal static class OfficeApp
    {
        /// <summary>
        /// Covers both public and non-public instance members, so Field and Invoke can reach
        /// private controls and event handlers.
        /// </summary>
        public const BindingFlags Member = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// 测试过程中弹出的消息框内容
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// The delegate and the Body that wraps it are serialized into the new domain. Each call
        /// works on a fresh copy of the program files, including the configuration and database
        /// scripts.
        /// </summary>
        public static void Run(CrossAppDomainDelegate test)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string app = Path.Combine(Path.GetTempPath(), "SeldeNor-Office-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the output directory, so
                // bin/DefaultDB/Setting.xml becomes app/DefaultDB/Setting.xml. TrimStart removes
                // the leading separator so that Path.Combine does not treat the remainder as a
                // rooted path.
                string target = Path.Combine(app, file.Substring(bin.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // ApplicationBase points at the copy, so BaseDirectory inside the domain is the
            // temporary folder.
            AppDomain domain = AppDomain.CreateDomain("SeldeNor", null, new AppDomainSetup { ApplicationBase = app });
            try
            {
                domain.DoCallBack(new Body(test).Run);
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(app, true);
            }
        }

        /// <summary>
        /// 像 Program.Main 那样显示启动画面、建立并显示主窗口（不弹出帮助）
        /// </summary>
        public static FRM_Main NewMain()
        {
            FRM_InitView initView = new FRM_InitView();
            initView.Show();
            FRM_Main main = new FRM_Main(initView);
            initView.Close();
            SystemConfig.ShowHelp = false;
            main.Show();
            // Lets pending window messages run before the test reads the window's controls.
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// 取窗体或控件的成员字段
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails the test with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, Member).GetValue(owner);
        }

        /// <summary>
        /// 执行窗体或控件的事件方法
        /// </summary>
        public static void Invoke(object owner, string method, params object[] args)
        {
            // An unknown method name fails the same way. args must match the handler's parameters
            // in count and type.
            owner.GetType().GetMethod(method, Member).Invoke(owner, args);
        }

        [Serializable]
        private class Body
        {
            private readonly CrossAppDomainDelegate test;

            public Body(CrossAppDomainDelegate test) { this.test = test; }

            public void Run()
            {
                // Makes the path end with exactly one separator, so /tmp/x and /tmp/x/ both become
                // /tmp/x/, before it is given to both ApplicationPath setters.
                string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                SeldeNor.Control.GeneralFunction.ApplicationPath = path;
                SeldeNor.Utility.Common.GeneralFunction.ApplicationPath = path;
                // A WinForms timer ticks only while this thread pumps messages, including inside a
                // modal box's message loop. Boxes shown during the test are therefore answered
                // every 50 ms.
                Timer answer = new Timer { Interval = 50 };
                answer.Tick += delegate { AnswerMessageBoxes(); };
                answer.Start();
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    // Rethrows with the full exception text and every recorded message box, so a
                    // failure also shows which boxes appeared.
                    throw new Exception(ex.ToString() + "\r\n消息框：" + string.Join(" | ", Messages));
                }
                finally
                {
                    answer.Stop();
                }
            }

            private static void AnswerMessageBoxes()
            {
                // OpenForms is copied first because setting DialogResult closes a modal form,
                // which would change the collection while it is being enumerated.
                foreach (Form box in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Only forms with a msgbox_text field count as message boxes. The DialogResult
                    // check keeps a box that is already closing from being recorded twice.
                    FieldInfo text = box.GetType().GetField("msgbox_text", Member);
                    if (text != null && box.DialogResult == DialogResult.None)
                    {
                        Messages.Add((string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                }
            }
        }
    }
}
