/*
 * Runs FRM_Main headless from the command line, applying each argument in order and waiting after
 * every event call. Fields and methods are found by reflection, so designer fields and private
 * handlers can be reached. A WinForms timer polls the open forms. Its ticks are only serviced
 * inside the Application.DoEvents loop, and that is where message boxes raised by a handler get
 * printed and dismissed. When all arguments are done, the main form is closed.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeldeNor.DataManage;

namespace SeldeNor.DataManage.Tests
{
    /// <summary>
    /// 按参数依次操作 FRM_Main：“字段=值”填写文本框、复选框或列表的选中项，其他参数为要执行的事件方法名（等拷贝线程结束）。
    /// 弹出的消息框以“MSG:内容”打印到标准输出，并按“是/确定”关闭。
    /// </summary>
    internal static class Driver
    {
        /// <summary>
        /// Includes NonPublic because designer fields and event handlers on FRM_Main are private by
        /// default.
        /// </summary>
        private const BindingFlags Member = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        [STAThread]
        private static void Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            // A WinForms timer ticks on the UI thread, so it can read and close dialogs safely,
            // but only while messages are pumped.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += delegate { AnswerMessageBoxes(); };
            answer.Start();
            FRM_Main form = new FRM_Main();
            form.Show();
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                // The split is at the first '=', so "txtPath=a=b" sets txtPath to "a=b". An
                // argument that starts with '=' or has no '=' is taken as a method name.
                if (eq > 0)
                {
                    object field = typeof(FRM_Main).GetField(arg.Substring(0, eq), Member).GetValue(form);
                    string value = arg.Substring(eq + 1);
                    // Only the exact text "true" checks the box. Any other value unchecks it.
                    if (field is CheckBox) ((CheckBox)field).Checked = value == "true";
                    else if (field is ListBox) ((ListBox)field).SelectedIndex = int.Parse(value);
                    else ((System.Windows.Forms.Control)field).Text = value;
                    continue;
                }
                // Handlers are called with a null sender and empty arguments, as if the control
                // had raised the event.
                typeof(FRM_Main).GetMethod(arg, Member).Invoke(form, new object[] { null, EventArgs.Empty });
                Thread worker = (Thread)typeof(FRM_Main).GetField("th3", Member).GetValue(form);
                // Waits both for the copy thread and for any extra form, such as a message box, to
                // close, so the next argument sees a settled form.
                while (worker.IsAlive || Application.OpenForms.Count > 1)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            form.Close();
        }

        private static void AnswerMessageBoxes()
        {
            // Iterates over a copy because setting DialogResult closes a modal box, which changes
            // Application.OpenForms during the loop.
            foreach (Form box in new System.Collections.ArrayList(Application.OpenForms))
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", Member);
                // The DialogResult check keeps a box that is still closing from being printed
                // again on a later tick.
                if (text != null && box.DialogResult == DialogResult.None)
                {
                    Console.WriteLine("MSG:" + text.GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            }
        }
    }
}
